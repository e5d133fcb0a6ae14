/*
 * Exposes an unmanaged image editor to managed code. The constructor hands the native pointer to
 * the base wrapper, and get_unmanaged_object casts it back. Each size and aspect-ratio accessor
 * passes that pointer to a matching Module1 function.
 */
namespace MySQL.Grt
{
    using System.Runtime.InteropServices;

    public unsafe partial class ImageEditorWrapper : BaseEditorWrapper
    {
        public ImageEditorWrapper(ImageEditorBE* inn) : base(inn)
        {
        }

        public ImageEditorBE* get_unmanaged_object()
        {
            // inner is kept by the base class as a general pointer, and this cast is valid only
            // because the constructor takes an ImageEditorBE pointer.
            return (ImageEditorBE*)inner;
        }

        public void set_size(int w, int h)
        {
            global::Module1.ImageEditorSetSize(get_unmanaged_object(), w, h);
        }

        public void set_width(int w)
        {
            global::Module1.ImageEditorSetWidth(get_unmanaged_object(), w);
        }

        public void set_height(int h)
        {
            global::Module1.ImageEditorSetHeight(get_unmanaged_object(), h);
        }

        /// <summary>
        /// The bool crosses the native boundary as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get_keep_aspect_ratio()
        {
            return global::Module1.ImageEditorGetKeepAspectRatio(get_unmanaged_object());
        }

        public void set_keep_aspect_ratio([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            global::Module1.ImageEditorSetKeepAspectRatio(get_unmanaged_object(), flag);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // ReleaseEditor runs only on explicit disposal, and the finally block lets the
                // base class finish cleanup even if releasing throws.
                try
                {
                    ReleaseEditor();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path the editor is not released here; only the base cleanup
                // runs.
                base.Dispose(false);
            }
        }
    } //class ImageEditorWrapper
} //namespace MySQL.Grt

// End of file
