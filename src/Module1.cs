/// <summary>
/// Holds native editor state as plain structs and changes it through static functions that take
/// struct pointers. The width and height setters scale the other side only while keep_aspect_ratio
/// is set, whereas ImageEditorSetSize sets both sides with no scaling.
/// </summary>
public struct ImageEditorBE
{
    public int width;
    public int height;
    public bool keep_aspect_ratio;
} //struct ImageEditorBE

public struct LayerEditorBE
{
} //struct LayerEditorBE

public struct NoteEditorBE
{
} //struct NoteEditorBE

public unsafe struct StoredNoteEditorBE
{
    public char* stored_text;
    public char* text;
    public bool is_script;
} //struct StoredNoteEditorBE

public static unsafe class Module1
{
    public static void ImageEditorSetSize(ImageEditorBE* editor, int w, int h)
    {
        editor->width = w;
        editor->height = h;
    }

    public static void ImageEditorSetWidth(ImageEditorBE* editor, int w)
    {
        // A zero width would divide by zero, so a 0-wide image keeps its height. The long product
        // avoids int overflow: height 100, old width 200 and new width 100 gives 50.
        if (editor->keep_aspect_ratio && editor->width > 0)
            editor->height = (int)((long)editor->height * w / editor->width);
        editor->width = w;
    }

    public static void ImageEditorSetHeight(ImageEditorBE* editor, int h)
    {
        // Same rule as the width setter: a zero height leaves width unchanged.
        if (editor->keep_aspect_ratio && editor->height > 0)
            editor->width = (int)((long)editor->width * h / editor->height);
        editor->height = h;
    }

    public static bool ImageEditorGetKeepAspectRatio(ImageEditorBE* editor)
    {
        return editor->keep_aspect_ratio;
    }

    public static void ImageEditorSetKeepAspectRatio(ImageEditorBE* editor, bool flag)
    {
        editor->keep_aspect_ratio = flag;
    }

    public static void StoredNoteEditorLoadText(StoredNoteEditorBE* editor)
    {
        // Aliases the stored buffer rather than copying it, so text is valid only as long as
        // stored_text is.
        editor->text = editor->stored_text;
    }
} //class Module1

// End of file
