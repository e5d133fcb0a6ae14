/*
 * Runs each native editor struct through its managed wrapper. It allocates zeroed native memory,
 * changes it through the wrapper, and prints the fields read straight from the struct. It then
 * disposes every wrapper and checks that the native pointers were cleared.
 */
namespace Example
{
    using System;
    using System.Runtime.InteropServices;
    using MySQL.Grt;

    public static unsafe class Program
    {
        /// <summary>
        /// AllocZeroed starts every field at zero, so a new image is 0x0 with keep ratio off and
        /// both text pointers null.
        /// </summary>
        private static T* alloc<T>() where T : unmanaged => (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));

        public static void Main()
        {
            ImageEditorBE* image_be = alloc<ImageEditorBE>();
            var image = new ImageEditorWrapper(image_be);
            image.set_size(200, 100);
            image.set_keep_aspect_ratio(true);
            // With keep ratio on, width 100 turns 200x100 into 100x50, then height 80 scales width
            // by 80/50, so 160x80 prints.
            image.set_width(100);
            image.set_height(80);
            Console.WriteLine($"image: {image_be->width}x{image_be->height}, keep ratio {image.get_keep_aspect_ratio()}");

            StoredNoteEditorBE* stored_be = alloc<StoredNoteEditorBE>();
            stored_be->is_script = true;
            var stored = new StoredNoteEditorWrapper(stored_be);
            // Pinning gives a null-terminated buffer, which new string(char*) relies on; both
            // pointers are valid only inside this block.
            fixed (char* text = "SELECT 1;")
            {
                stored_be->stored_text = text;
                stored.load_text();
                Console.WriteLine($"stored note: {new string(stored_be->text)}, sql script {stored.is_sql_script()}");
            }

            LayerEditorBE* layer_be = alloc<LayerEditorBE>();
            NoteEditorBE* note_be = alloc<NoteEditorBE>();
            var layer = new LayerEditorWrapper(layer_be);
            var note = new NoteEditorWrapper(note_be);
            Console.WriteLine($"editors handed back: {layer.get_unmanaged_object() == layer_be && note.get_unmanaged_object() == note_be}");

            // note is listed twice, so Dispose also runs on a wrapper that was already disposed.
            foreach (BaseEditorWrapper wrapper in new BaseEditorWrapper[] { image, stored, layer, note, note })
                wrapper.Dispose();
            Console.WriteLine($"after Dispose: {image.get_unmanaged_object() == null && note.get_unmanaged_object() == null}");
        }
    } //class Program
} //namespace Example

// End of file
