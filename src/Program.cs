/*
 * Builds resized product images for cats and dogs from the pictures in an Input folder beside the
 * executable. Main first makes the fixed output folder tree and loads all product rows once
 * through ProductBusinessLogic. It then walks each image file, derives a code from the file name
 * and looks that code up in the Skus table. The matching row's pet type, form and pillar codes
 * become folder names, and twelve resized copies are drawn through ImageResizingBusinessLogic into
 * a relative path built from them. Codes with no row are printed after the loop, followed by a
 * count of files found.
 */
namespace CalvaVik.ImageResizer
{
    using System;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using CalvaVik.BusinessLogic;

    /// <summary>
    /// Holds only static members. Within a run, the only state shared across loop iterations is
    /// Main's missing-code list and the loaded data set.
    /// </summary>
    internal class Program
    {
        /// <summary>
        /// args is never read, so the result depends only on the Input folder, the product data and
        /// the fixed output tree. Nothing catches exceptions, so any failure on one file, such as a
        /// short name or a failed draw, ends the run before the missing-code report is printed.
        /// </summary>
        private static void Main(string[] args)
        {
            // Runs before any image is read, so the output folders exist before the first draw
            // call.
            CreateFolderStructure();

            // The input folder is found next to the executable, not in the current working
            // directory. Launching the tool from elsewhere still reads the same Input folder.
            // The program's own folder is taken from the AppDomain: under Mono the process's main
            // module is the runtime, not the program.
            string inputDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Input");

            // The search includes all subfolders, and the *.* pattern returns every file, so the
            // loop below does the filtering by extension. GetFiles throws if Input does not exist,
            // and CreateFolderStructure does not create it.
            var allFiles = Directory.GetFiles(inputDirectory, "*.*", SearchOption.AllDirectories);
            // Gets one entry for each image whose code has no row. Two images whose names share
            // their first five characters add the same code twice.
            var missingSkuCollection = new Collection<string>();
            // Loaded once, before the loop. Every per-file lookup below filters this in-memory
            // data set instead of querying again.
            DataSet petProductDescriptions = ProductBusinessLogic.GetAllPetProducts();

            // Files are handled one at a time, in the order GetFiles returns them.
            foreach (var file in allFiles)
            {
                // The match runs on the lowercased extension alone, so a folder named "png" does
                // not let its other files through, and "JPG" passes because of ToLower.
                var extension = Path.GetExtension(file).ToLower();
                // The test uses Contains rather than equality. An extension such as .jpg2 also
                // passes, while .jpeg does not contain "jpg" and is skipped.
                if (extension.Contains("jpg") ||
                    extension.Contains("gif") ||
                    extension.Contains("png") ||
                    extension.Contains("bmp"))
                {
                    // The code is the file name without its folders, whatever the separator, cut
                    // to its first five characters and prefixed with "38100-". For example,
                    // "...\Input\12345_front.jpg" gives "38100-12345". A file name shorter than
                    // five characters makes Substring throw and stops the whole run.
                    string sku = "38100-" + Path.GetFileName(file).Substring(0, 5);

                    // The row filter compares the sku column with the code. Doubling any
                    // apostrophe keeps a quote in a file name from closing the string literal
                    // inside the filter expression. Only current rows are seen, and the empty sort
                    // string leaves the view unsorted.
                    var productRows = new DataView(petProductDescriptions.Tables["Skus"], "sku='" + sku.Replace("'", "''") + "'",
                                               "",
                                               DataViewRowState.CurrentRows);

                    // These three stay empty when no row matches, and that keeps the drawing step
                    // below from running for this file.
                    var form = "";
                    var pillar = "";
                    var petType = "";

                    // If several rows share the code, only the first row of the view is read.
                    if(productRows.Count > 0)
                    {
                        petType = productRows[0]["petType"].ToString();

                        // Any value other than "1", including an empty one, maps to cat, so a row
                        // with a blank or unknown pet type is filed under cat.
                        if (petType == "1") petType = "dog";
                        else petType = "cat";

                        // A DBNull value becomes an empty string here. The length check below then
                        // fails, so drawing is skipped, yet the code is not listed as missing.
                        form = productRows[0]["form"].ToString();
                        pillar = productRows[0]["pillar"].ToString();

                        // Codes 1 to 3 become folder names. Any other text stays as it is and
                        // still counts as non-empty, so a form of "4" gives a path segment "4".
                        // Adding a code here needs matching folders in CreateFolderStructure.
                        switch (form)
                        {
                            case "1":
                                form = "Dry";
                                break;
                            case "2":
                                form = "Wet";
                                break;
                            case "3":
                                form = "Snacks";
                                break;
                        }

                        // Follows the same rule as form: codes 1 to 4 name the four pillar
                        // folders, and any other value passes through unchanged.
                        switch (pillar)
                        {
                            case "1":
                                pillar = "Focus";
                                break;
                            case "2":
                                pillar = "Savor";
                                break;
                            case "3":
                                pillar = "Select";
                                break;
                            case "4":
                                pillar = "Sport";
                                break;
                        }

                    } else
                    {
                        
                        // Only codes with no row at all are recorded here. A matched row whose
                        // form or pillar is empty is skipped without a message.
                        missingSkuCollection.Add(sku);
                    }

                    // Both names must be non-empty. petType is not checked because a matched row
                    // always sets it to dog or cat.
                    if (form.Length > 0 && pillar.Length > 0)
                    {
                        // Logged once per image before its twelve draws, so the last line printed
                        // before a crash names the file that failed.
                        Console.WriteLine("Drawing image: " + file);
                        // Each target is a relative path laid out as
                        // petType\Device\Density\Size\Form\Pillar\ with a trailing backslash, the
                        // same layout CreateFolderStructure builds under C:\Output. Desktop Normal
                        // uses half size for Large, 185 for Medium and 96 for Thumb.
                        ImageResizingBusinessLogic.DrawThumbnailHalfSize(file, petType + @"\Desktop\Normal\Large\" + form + @"\" + pillar + @"\");
                        ImageResizingBusinessLogic.DrawThumbnail(file, 185,petType + @"\Desktop\Normal\Medium\" + form + @"\" + pillar + @"\");
                        ImageResizingBusinessLogic.DrawThumbnail(file, 96, petType + @"\Desktop\Normal\Thumb\" + form + @"\" + pillar + @"\");

                        // The Retina sizes are double the Normal desktop sizes: the half-size large
                        // becomes full size, the 185-wide medium 370 and the 96-wide thumb 192.
                        ImageResizingBusinessLogic.DrawFullSize(file, petType + @"\Desktop\Retina\Large\" + form + @"\" + pillar + @"\");
                        ImageResizingBusinessLogic.DrawThumbnail(file, 370, petType + @"\Desktop\Retina\Medium\" + form + @"\" + pillar + @"\");
                        ImageResizingBusinessLogic.DrawThumbnail(file, 192, petType + @"\Desktop\Retina\Thumb\" + form + @"\" + pillar + @"\");

                        // Mobile Normal is smaller again: quarter size for Large, 96 for Medium
                        // and 50 for Thumb.
                        ImageResizingBusinessLogic.DrawThumbnailQuarterSize(file, petType + @"\Mobile\Normal\Large\" + form + @"\" + pillar + @"\");
                        ImageResizingBusinessLogic.DrawThumbnail(file, 96, petType + @"\Mobile\Normal\Medium\" + form + @"\" + pillar + @"\");
                        ImageResizingBusinessLogic.DrawThumbnail(file, 50, petType + @"\Mobile\Normal\Thumb\" + form + @"\" + pillar + @"\");

                        // Mobile Retina doubles Mobile Normal: quarter size becomes half, 96
                        // becomes 192 and 50 becomes 100. Its Large size therefore equals Desktop
                        // Normal Large, and its Medium size equals Desktop Retina Thumb.
                        ImageResizingBusinessLogic.DrawThumbnailHalfSize(file, petType + @"\Mobile\Retina\Large\" + form + @"\" + pillar + @"\");
                        ImageResizingBusinessLogic.DrawThumbnail(file, 192, petType + @"\Mobile\Retina\Medium\" + form + @"\" + pillar + @"\");
                        ImageResizingBusinessLogic.DrawThumbnail(file, 100, petType + @"\Mobile\Retina\Thumb\" + form + @"\" + pillar + @"\");
                    }
                }
            }

            // Printed only after every file has been handled, in the order the images were met.
            foreach (var missingSku in missingSkuCollection)
            {
                // No space separates the label from the code, so a line reads like "Missing
                // Sku38100-12345".
                Console.WriteLine("Missing Sku" + missingSku);
            }
            // The count covers every file GetFiles returned, including non-images and images
            // skipped for lack of data, not only those drawn.
            Console.WriteLine("End; " + allFiles.Count() + " files processed");
        }

        /// <summary>
        /// Makes 144 folders per pet type, 288 in all: two devices, two densities, three sizes,
        /// three forms and four pillars. Directory.CreateDirectory also creates any missing parents
        /// and leaves existing folders as they are, so a second run changes nothing. The root is a
        /// fixed absolute path on drive C, unlike Input, which is found next to the executable.
        /// </summary>
        private static void CreateFolderStructure()
        {
            // Folders are made only for the two values Main can produce for petType.
            var petTypes = new[] { "cat", "dog" };
            foreach (var petType in petTypes)
            {
                // Each block of twelve calls covers one device, density and size. Within it, the
                // forms Wet, Dry and Snacks are crossed with the pillars Focus, Savor, Select and
                // Sport, the names Main's switches produce.
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Large\Snacks\Sport\");

                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Medium\Snacks\Sport\");

                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Normal\Thumb\Snacks\Sport\");

                // The Retina blocks mirror the Normal ones and match the Retina targets that Main
                // draws into.
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Large\Snacks\Sport\");

                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Medium\Snacks\Sport\");

                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Desktop\Retina\Thumb\Snacks\Sport\");

                // The Mobile blocks repeat the six Desktop blocks for the Mobile targets Main
                // writes.
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Large\Snacks\Sport\");

                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Medium\Snacks\Sport\");

                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Normal\Thumb\Snacks\Sport\");

                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Large\Snacks\Sport\");

                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Medium\Snacks\Sport\");

                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Wet\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Wet\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Wet\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Wet\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Dry\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Dry\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Dry\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Dry\Sport\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Snacks\Focus\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Snacks\Savor\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Snacks\Select\");
                Directory.CreateDirectory(@"C:\Output\" + petType + @"\Mobile\Retina\Thumb\Snacks\Sport\");
            }
        }
        /// <summary>
        /// Writes a view to the console: one line of column names, then one line per row in the
        /// view, with a pipe after each value. For example, columns sku and petType print "DataView
        /// Columns: sku|petType|". A null view prints nothing.
        /// </summary>
        public static void TraceDataView(DataView dv)
        {
            if (dv != null)
            {
                StringBuilder strBuilder = new StringBuilder();
                //loop though DataView column names and append to stringbuilder
                for (int colIndex = 0; colIndex < dv.Table.Columns.Count; colIndex++)
                {
                    // Column names come from the underlying table, so every column prints, while
                    // the rows below are only those the view's filter lets through.
                    strBuilder.Append(dv.Table.Columns[colIndex].ColumnName);
                    strBuilder.Append("|");
                }

                // The {0} placeholder receives the joined names, trailing pipe included.
                Console.WriteLine("DataView Columns: {0}", strBuilder.ToString());

                //loop though DataView Row and Column values and append to stringbuilder
                for (int rowIndex = 0; rowIndex < dv.Count; rowIndex++)
                {
                    // A fresh builder for each row keeps the header text and earlier rows out of
                    // each line.
                    strBuilder = new StringBuilder();
                    for (int colIndex = 0; colIndex < dv.Table.Columns.Count; colIndex++)
                    {
                        // Values are read by position through the view's row. A DBNull value
                        // appends as empty text, which leaves two pipes side by side.
                        strBuilder.Append(dv[rowIndex][colIndex]);
                        strBuilder.Append("|");
                    }
                    Console.WriteLine("DataRow: {0}", strBuilder.ToString());
                }
            }
        }

    }
}
