/*
 * Keeps a native editor pointer and routes both Dispose and the finalizer into the virtual
 * Dispose(bool), whose base does nothing.
 */
namespace MySQL.Base
{
    using System;

    public unsafe class UIForm : IDisposable
    {
        protected internal void* inner;

        public UIForm(void* inn)
        {
            inner = inn;
        }

        ~UIForm()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from running Dispose(false) after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    } //class UIForm
} //namespace MySQL.Base

// End of file
