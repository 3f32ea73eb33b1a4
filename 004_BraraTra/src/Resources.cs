/*
 * Exposes resource values as static properties in two classes named Resources, one in
 * BraraTra.Properties and one in BraraTra. The string properties return fixed procedure names or
 * an SQL query. The image properties construct a Bitmap of a fixed pixel size. Nothing is cached:
 * every read builds its value anew.
 */
using System.Drawing;

namespace BraraTra.Properties
{
    /// <summary>
    /// The program's resources. The art is missing, so every image is a blank placeholder of the
    /// size its name gives; the strings name the category procedures of db/MenuManager.sql.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The two string properties return procedure names, not SQL text.
        /// </summary>
        internal static string spInsertCategory { get { return "INS_CATEGORY"; } }
        internal static string spUpdateCategory { get { return "UPD_CATEGORY"; } }
        /// <summary>
        /// Each get allocates a new 24 by 24 Bitmap, so two reads give distinct objects and every
        /// read leaves an IDisposable instance with the caller.
        /// </summary>
        internal static Bitmap Filter_001_24x24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap GLOBES_GREEN1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap GLOBES_GREY { get { return new Bitmap(16, 16); } }
        internal static Bitmap Printer_001__32x32 { get { return new Bitmap(32, 32); } }
        internal static Bitmap tumbling_dice_32x32 { get { return new Bitmap(32, 32); } }
        internal static Bitmap dices_32 { get { return new Bitmap(32, 32); } }
        internal static Bitmap exit1 { get { return new Bitmap(24, 24); } }
        internal static Bitmap notebook { get { return new Bitmap(24, 24); } }
        internal static Bitmap note_add { get { return new Bitmap(24, 24); } }
        internal static Bitmap note_delete { get { return new Bitmap(24, 24); } }
        internal static Bitmap note_edit { get { return new Bitmap(24, 24); } }
        internal static Bitmap LEGREYS_SHUTDOWN2 { get { return new Bitmap(24, 24); } }
        internal static Bitmap button_ok { get { return new Bitmap(24, 24); } }
        internal static Bitmap button_cancel { get { return new Bitmap(24, 24); } }
        internal static Bitmap check22 { get { return new Bitmap(22, 22); } }
        internal static Bitmap delete2 { get { return new Bitmap(24, 24); } }
        internal static Bitmap Printer_002_24x24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap media_seek_forward__1_ { get { return new Bitmap(16, 16); } }
        internal static Bitmap media_skip_forward__2_ { get { return new Bitmap(16, 16); } }
        internal static Bitmap media_seek_backward__3_ { get { return new Bitmap(16, 16); } }
        internal static Bitmap media_skip_backward__1_ { get { return new Bitmap(16, 16); } }
    }
}

namespace BraraTra
{
    /// <summary>The second resource class the forms read: blank placeholder images and the grid's query.</summary>
    internal static class Resources
    {
        /// <summary>
        /// Rows come back in ascending BKI_ID order, and the selected columns share their names
        /// with dsBACK_IMAGES.
        /// </summary>
        internal static string sel_BACK_IMAGES { get { return "SELECT BKI_ID, BKI_IMAGE FROM BACK_IMAGES ORDER BY BKI_ID"; } }
        /// <summary>
        /// Several names here (delete2, button_ok, button_cancel, exit1) repeat members of
        /// BraraTra.Properties.Resources at the same 24 by 24 size. Which one a call reaches
        /// depends on how it qualifies Resources.
        /// </summary>
        internal static Bitmap delete2 { get { return new Bitmap(24, 24); } }
        internal static Bitmap disk_blue { get { return new Bitmap(24, 24); } }
        internal static Bitmap button_ok { get { return new Bitmap(24, 24); } }
        internal static Bitmap button_cancel { get { return new Bitmap(24, 24); } }
        internal static Bitmap exit1 { get { return new Bitmap(24, 24); } }
        /// <summary>
        /// This is the largest image in either class, at 160 by 160 pixels.
        /// </summary>
        internal static Bitmap Logo_Splash2 { get { return new Bitmap(160, 160); } }
    }
}
