/*
 * Runs xUnit tests that drive each wrapper over zeroed native memory and read the native struct
 * fields back through get_unmanaged_object. The tests cover aspect-ratio scaling, reloading stored
 * text, the script flag, handing back the native pointer, and Dispose running twice on each
 * wrapper.
 */
namespace MySQL.Grt.Tests
{
    using System.Runtime.InteropServices;
    using MySQL.Base;
    using Xunit;

    public unsafe class EditorWrapperTests
    {
        private static T* alloc<T>() where T : unmanaged => (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));

        /// <summary>
        /// Traced cases: with keep on, 200x100 becomes 100x50, then height 80 gives width 160. With
        /// keep off, width stays 100. With keep on at 0x0, both zero guards skip scaling, so width
        /// stays 100.
        /// </summary>
        [Theory]
        [InlineData(true, 200, 100, 160)]
        [InlineData(false, 200, 100, 100)]
        [InlineData(true, 0, 0, 100)]
        public void resize_keeps_the_aspect_ratio_while_set(bool keep, int w, int h, int expected_width)
        {
            // The using declaration disposes the wrapper when the test method ends.
            using var wrapper = new ImageEditorWrapper(alloc<ImageEditorBE>());
            wrapper.set_size(w, h);
            wrapper.set_keep_aspect_ratio(keep);
            Assert.Equal(keep, wrapper.get_keep_aspect_ratio());
            wrapper.set_width(100);
            wrapper.set_height(80);
            // Reads the struct directly rather than through wrapper getters.
            Assert.Equal((expected_width, 80), (wrapper.get_unmanaged_object()->width, wrapper.get_unmanaged_object()->height));
        }

        [Fact]
        public void load_text_puts_the_stored_text_back()
        {
            using var wrapper = new StoredNoteEditorWrapper(alloc<StoredNoteEditorBE>());
            StoredNoteEditorBE* note = wrapper.get_unmanaged_object();
            // text already holds a different string, so the assertion shows that load_text
            // replaced it.
            fixed (char* stored = "SELECT 1;", edited = "edited")
            {
                note->stored_text = stored;
                note->text = edited;
                wrapper.load_text();
                Assert.Equal("SELECT 1;", new string(note->text));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void is_sql_script_answers_what_the_native_editor_said(bool script)
        {
            // The flag is set in native memory before the wrapper exists, so the test checks that
            // the wrapper reads the field rather than caching an earlier value.
            StoredNoteEditorBE* note = alloc<StoredNoteEditorBE>();
            note->is_script = script;
            using var wrapper = new StoredNoteEditorWrapper(note);
            Assert.Equal(script, wrapper.is_sql_script());
        }

        [Fact]
        public void get_unmanaged_object_hands_back_the_native_editor()
        {
            LayerEditorBE* layer = alloc<LayerEditorBE>();
            NoteEditorBE* note = alloc<NoteEditorBE>();
            using var layer_wrapper = new LayerEditorWrapper(layer);
            using var note_wrapper = new NoteEditorWrapper(note);
            // Pointer equality checks that the wrapper returns the same native address it was
            // given.
            Assert.True(layer_wrapper.get_unmanaged_object() == layer && note_wrapper.get_unmanaged_object() == note);
        }

        [Fact]
        public void dispose_releases_the_native_editor_once()
        {
            var image = new ImageEditorWrapper(alloc<ImageEditorBE>());
            var layer = new LayerEditorWrapper(alloc<LayerEditorBE>());
            var note = new NoteEditorWrapper(alloc<NoteEditorBE>());
            var stored = new StoredNoteEditorWrapper(alloc<StoredNoteEditorBE>());
            // Each wrapper appears twice, so the second Dispose runs on an editor that was already
            // released.
            foreach (UIForm form in new UIForm[] { image, layer, note, stored, image, layer, note, stored })
                form.Dispose();
            // Expects every native pointer to be cleared after disposal.
            Assert.True(image.get_unmanaged_object() == null && layer.get_unmanaged_object() == null
                && note.get_unmanaged_object() == null && stored.get_unmanaged_object() == null);
        }
    } //class EditorWrapperTests
} //namespace MySQL.Grt.Tests

// End of file
