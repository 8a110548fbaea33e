/*
 * Exercises Program from outside. One test captures what TraceDataView writes to the console. The
 * other runs the built program as a separate process over a made-up catalogue and Input tree, then
 * checks its console report and the files it wrote. Both tests undo what they change in finally
 * blocks, so a failed assert leaves neither the console nor the temp folders behind.
 */
namespace CalvaVik.ImageResizer.Tests
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using Xunit;

    public class ProgramTests
    {
        [Fact]
        public void TraceDataViewWritesColumnsThenTheViewsRows()
        {
            var table = new DataTable("Skus");
            table.Columns.Add("sku");
            table.Columns.Add("form");
            table.Rows.Add("38100-22222", "2");
            table.Rows.Add("38100-11111", "1");
            table.Rows.Add("38100-33333", "3");
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                // The filter drops the form 3 row, and the sort puts 11111 before 22222, which is
                // the row order the assertion expects.
                Program.TraceDataView(new DataView(table, "form <> '3'", "sku", DataViewRowState.CurrentRows));
                // A null view is expected to write nothing, since the expected text ends after the
                // second row.
                Program.TraceDataView(null);
            }
            finally
            {
                // Restoring the saved writer keeps later tests from writing into this
                // StringWriter, even when a call above throws.
                Console.SetOut(console);
            }

            Assert.Equal("DataView Columns: sku|form|" + Environment.NewLine +
                         "DataRow: 38100-11111|1|" + Environment.NewLine +
                         "DataRow: 38100-22222|2|" + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void RunDrawsCataloguedPhotosAndListsMissingCodes()
        {
            // The program reads Input and the catalogue beside itself, so it is copied into a
            // folder of the test's own and started from another, empty one.
            var programFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var workFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                // The program is copied so that the folder it reads the catalogue and Input from
                // is this test's own.
                File.Copy(typeof(Program).Assembly.Location, Path.Combine(programFolder, "ImageResizer.exe"));
                var catalogue = new DataSet("PetProducts");
                var skus = catalogue.Tables.Add("Skus");
                skus.Columns.Add("sku");
                skus.Columns.Add("petType");
                skus.Columns.Add("form");
                skus.Columns.Add("pillar");
                skus.Rows.Add("38100-12345", "1", "1", "1");
                skus.Rows.Add("38100-54321", "2", "3", "4");
                skus.Rows.Add("38100-11111", "1", "2", "");
                // The inline schema lets ReadXml rebuild the Skus table with its four columns as
                // written here.
                catalogue.WriteXml(Path.Combine(programFolder, "PetProducts.xml"), XmlWriteMode.WriteSchema);

                var input = Directory.CreateDirectory(Path.Combine(programFolder, "Input")).FullName;
                // Only this 800x600 jpg has its twelve sizes checked, and it is expected to match
                // catalogue row 38100-12345.
                SavePhoto(Path.Combine(input, "12345_front.jpg"), 800, 600, ImageFormat.Jpeg);
                SavePhoto(Path.Combine(Directory.CreateDirectory(Path.Combine(input, "sub")).FullName, "54321.png"), 40, 20, ImageFormat.Png);
                // Row 38100-11111 has an empty pillar, and the counts below expect it to be
                // neither drawn nor reported missing.
                SavePhoto(Path.Combine(input, "11111.jpg"), 40, 20, ImageFormat.Jpeg);
                SavePhoto(Path.Combine(input, "99999.bmp"), 40, 20, ImageFormat.Bmp);
                File.WriteAllText(Path.Combine(input, "notes.txt"), "not a photo");
                // A folder named jpg holding a file that is not a photo must not be drawn.
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(input, "jpg")).FullName, "info"), "not a photo");

                var start = new ProcessStartInfo("mono", "\"" + Path.Combine(programFolder, "ImageResizer.exe") + "\"")
                {
                    WorkingDirectory = workFolder,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                };
                string output;
                using (var run = Process.Start(start))
                {
                    // Reading the whole output before WaitForExit keeps a full pipe buffer from
                    // stalling the child.
                    output = run.StandardOutput.ReadToEnd();
                    run.WaitForExit();
                    Assert.Equal(0, run.ExitCode);
                }

                Assert.Contains("Drawing image: " + Path.Combine(input, "12345_front.jpg"), output);
                Assert.Contains("Drawing image: " + Path.Combine(input, "sub", "54321.png"), output);
                // Splitting on the marker gives one more piece than there are occurrences, so this
                // pins the drawn count at exactly two.
                Assert.Equal(2, output.Split(new[] { "Drawing image: " }, StringSplitOptions.None).Length - 1);
                Assert.Contains("Missing Sku38100-99999" + Environment.NewLine, output);
                Assert.Equal(1, output.Split(new[] { "Missing Sku" }, StringSplitOptions.None).Length - 1);
                // Six counts every file under Input, the text file and the file in the jpg folder
                // included.
                Assert.EndsWith("End; 6 files processed" + Environment.NewLine, output);

                // Under Mono on Linux each C:\Output\... path is one file name in the working folder.
                var variants = new[]
                {
                    Tuple.Create(@"Desktop\Normal\Large", 400, 300),
                    Tuple.Create(@"Desktop\Normal\Medium", 185, 138),
                    Tuple.Create(@"Desktop\Normal\Thumb", 96, 72),
                    Tuple.Create(@"Desktop\Retina\Large", 800, 600),
                    Tuple.Create(@"Desktop\Retina\Medium", 370, 277),
                    Tuple.Create(@"Desktop\Retina\Thumb", 192, 144),
                    Tuple.Create(@"Mobile\Normal\Large", 200, 150),
                    Tuple.Create(@"Mobile\Normal\Medium", 96, 72),
                    Tuple.Create(@"Mobile\Normal\Thumb", 50, 37),
                    Tuple.Create(@"Mobile\Retina\Large", 400, 300),
                    Tuple.Create(@"Mobile\Retina\Medium", 192, 144),
                    Tuple.Create(@"Mobile\Retina\Thumb", 100, 75),
                };
                // Medium and Thumb heights are rounded down, for example 600 * 185 / 800 = 138.75
                // gives 138, and 600 * 50 / 800 = 37.5 gives 37. Large sizes are the full, half or
                // quarter size of 800x600.
                foreach (var variant in variants)
                {
                    // The dog, Dry and Focus folders pair with the 1 values of row 38100-12345's
                    // petType, form and pillar.
                    using (var image = Image.FromFile(Path.Combine(workFolder, @"C:\Output\dog\" + variant.Item1 + @"\Dry\Focus\12345_front.jpg")))
                    {
                        // Comparing whole tuples puts the variant's path into any failure message.
                        Assert.Equal(variant, Tuple.Create(variant.Item1, image.Width, image.Height));
                        Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                    }
                }
                // The png from the sub folder keeps its format and lands under cat, Snacks and
                // Sport, which pair with its row's values 2, 3 and 4.
                using (var image = Image.FromFile(Path.Combine(workFolder, @"C:\Output\cat\Desktop\Normal\Large\Snacks\Sport\54321.png")))
                {
                    Assert.Equal(ImageFormat.Png, image.RawFormat);
                }
            }
            finally
            {
                // Recursive deletes remove the catalogue, the photos and every output file.
                Directory.Delete(programFolder, true);
                Directory.Delete(workFolder, true);
            }
        }

        /// <summary>
        /// Writes a solid-colour photo of the given size and format, which is enough for the
        /// program to read and resize.
        /// </summary>
        private static void SavePhoto(string file, int width, int height, ImageFormat format)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.SteelBlue);
                bitmap.Save(file, format);
            }
        }
    }
}
