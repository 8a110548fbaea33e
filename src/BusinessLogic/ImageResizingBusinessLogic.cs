namespace CalvaVik.BusinessLogic
{
    using System.Drawing;
    using System.IO;

    public class ImageResizingBusinessLogic
    {
        public static void DrawFullSize(string file, string path)
        {
            using (var image = Image.FromFile(file))
            {
                Draw(image, image.Width, image.Height, file, path);
            }
        }

        /// <summary>
        /// This draws the photo at the given width. The height keeps the photo's proportions and is
        /// rounded down.
        /// </summary>
        public static void DrawThumbnail(string file, int width, string path)
        {
            using (var image = Image.FromFile(file))
            {
                Draw(image, width, image.Height * width / image.Width, file, path);
            }
        }

        public static void DrawThumbnailHalfSize(string file, string path)
        {
            using (var image = Image.FromFile(file))
            {
                Draw(image, image.Width / 2, image.Height / 2, file, path);
            }
        }

        public static void DrawThumbnailQuarterSize(string file, string path)
        {
            using (var image = Image.FromFile(file))
            {
                Draw(image, image.Width / 4, image.Height / 4, file, path);
            }
        }

        /// <summary>
        /// This writes the photo at the given size to C:\Output\ + path under its own file name.
        /// The folder must already exist: CreateFolderStructure in Program builds the tree.
        /// </summary>
        private static void Draw(Image image, int width, int height, string file, string path)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.DrawImage(image, 0, 0, width, height);
                // The photo's own format is kept, so a png stays a png.
                bitmap.Save(@"C:\Output\" + path + Path.GetFileName(file), image.RawFormat);
            }
        }
    }
}
