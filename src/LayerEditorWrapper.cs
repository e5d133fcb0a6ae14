/*
 * Wraps an unmanaged layer editor and adds only a typed view of the base pointer. Disposal
 * releases the editor first and then lets the base clean up.
 */
namespace MySQL.Grt
{
    using System.Runtime.InteropServices;

    public unsafe partial class LayerEditorWrapper : BaseEditorWrapper
    {
        public LayerEditorWrapper(LayerEditorBE* inn) : base(inn)
        {
        }

        public LayerEditorBE* get_unmanaged_object()
        {
            // The cast holds because the constructor accepts only a LayerEditorBE pointer.
            return (LayerEditorBE*)inner;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Runs only when disposing explicitly. The finally block makes
                    // base.Dispose(true) run even if this throws.
                    ReleaseEditor();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    } //class LayerEditorWrapper
} //namespace MySQL.Grt

// End of file
