/*
 * Wraps an unmanaged note editor, giving a typed view of the base pointer. The editor is released
 * before base cleanup on explicit disposal.
 */
namespace MySQL.Grt
{
    using System.Runtime.InteropServices;

    public unsafe partial class NoteEditorWrapper : BaseEditorWrapper
    {
        public NoteEditorWrapper(NoteEditorBE* inn) : base(inn)
        {
        }

        public NoteEditorBE* get_unmanaged_object()
        {
            // This matches the NoteEditorBE pointer given to the constructor.
            return (NoteEditorBE*)inner;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // If releasing fails, the finally block still runs base.Dispose(true). A
                    // finalizer call skips this step.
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
    } //class NoteEditorWrapper
} //namespace MySQL.Grt

// End of file
