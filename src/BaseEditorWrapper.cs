namespace MySQL.Grt
{
    using System.Runtime.InteropServices;
    using MySQL.Base;

    public unsafe class BaseEditorWrapper : UIForm
    {
        public BaseEditorWrapper(void* inn) : base(inn)
        {
        }

        /// <summary>
        /// Frees the native editor the wrapper owns and forgets it, so a second call frees nothing.
        /// </summary>
        protected void ReleaseEditor()
        {
            NativeMemory.Free(inner);
            inner = null;
        }
    } //class BaseEditorWrapper
} //namespace MySQL.Grt

// End of file
