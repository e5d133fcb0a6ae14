/*
 * Wraps an unmanaged stored-note editor and forwards text loading to Module1 through the typed
 * pointer. Whether the note is a script is recorded once, at construction.
 */
namespace MySQL.Grt
{
    using System.Runtime.InteropServices;

    public unsafe partial class StoredNoteEditorWrapper : BaseEditorWrapper
    {
        private bool _is_script;

        public StoredNoteEditorWrapper(StoredNoteEditorBE* inn) : base(inn)
        {
            // This runs after base(inn) and dereferences inn, so inn must be non-null. Later
            // changes to the native field are not reflected in is_sql_script.
            _is_script = inn->is_script;
        }

        public StoredNoteEditorBE* get_unmanaged_object()
        {
            return (StoredNoteEditorBE*)inner;
        }

        public void load_text()
        {
            global::Module1.StoredNoteEditorLoadText(get_unmanaged_object());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool is_sql_script() => _is_script;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Only explicit disposal releases the editor. The finally block makes base
                    // cleanup run even if ReleaseEditor throws.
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
    } //class StoredNoteEditorWrapper
} //namespace MySQL.Grt

// End of file
