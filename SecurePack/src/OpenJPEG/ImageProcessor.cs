using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace SecurePack.OpenJPEG
{
    /// <summary>
    /// Utility class for processing images for signing PDFs
    /// </summary>
    public static class ImageProcessor
    {
        /// <summary>
        /// Copies a temporary background image for a shadow and converts it from JPG to JP2000.
        /// </summary>
        /// <param name="imagePath"></param>
        public static void CopyAndConvertTempBackgroundImage(string imagePath)
        {
            CopyAndConvertImage(imagePath, Paths.SignBackgroundImageFilename_Temp);
        }

        /// <summary>
        /// Copies a background image and converts it from JPG to JP2000.
        /// </summary>
        /// <param name="imagePath"></param>
        public static void CopyAndConvertBackgroundImage(string imagePath)
        {
            CopyAndConvertImage(imagePath, Paths.SignBackgroundImageFilename);
        }

        /// <summary>
        /// Copies and converts an image.
        /// </summary>
        private static void CopyAndConvertImage(string sourcePath, string destinationPath)
        {
            // The type is chosen only by extension, ignoring case. The file content is never
            // inspected.
            if (ImageIsJPEG(sourcePath))
            {
                // destinationPath must contain ".jp2". For example, "bg.jp2" yields the
                // intermediate "bg.bmp" that is fed to the encoder.
                string bmpPath = destinationPath.Replace(".jp2", ".bmp");
                SaveAsBmp(sourcePath, bmpPath);

                // A JPEG copy is also kept beside the result, for example "bg.jpg", overwriting
                // any earlier one.
                File.Copy(sourcePath, destinationPath.Replace(".jp2", ".jpg"), true);

                // set up image to j2k conversion process for an external process OpenJPEG/image_to_j2k.exe
                var processInfo = new System.Diagnostics.ProcessStartInfo();
                processInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OpenJPEG", "image_to_j2k.exe");
                processInfo.Arguments = "-i \"" + bmpPath + "\" -o \"" + destinationPath + "\" -cinema2K 24";
                processInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                using (var i2jProcess = System.Diagnostics.Process.Start(processInfo))
                {
                    // Blocks until the encoder exits so the intermediate BMP is not deleted while
                    // it is still being read.
                    i2jProcess.WaitForExit();
                }
                File.Delete(bmpPath);
                return;
            }
            else if (ImageIsBmp(sourcePath))
            {
                string bmpPath = destinationPath.Replace(".jp2", ".bmp");
                File.Copy(sourcePath, bmpPath, true);

                // set up image to j2k conversion process for an external process OpenJPEG/image_to_j2k.exe
                var processInfo = new System.Diagnostics.ProcessStartInfo();
                processInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OpenJPEG", "image_to_j2k.exe");
                processInfo.Arguments = "-i \"" + bmpPath + "\" -o \"" + destinationPath + "\" -cinema2K 24";
                processInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                using (var i2jProcess = System.Diagnostics.Process.Start(processInfo))
                {
                    i2jProcess.WaitForExit();
                }
                File.Delete(bmpPath);
                return;
            }
            else if (ImageIsJP2000(sourcePath))
            {
                // JPEG 2000 input is copied as is, without running the encoder.
                File.Copy(sourcePath, destinationPath, true);
                return;
            }
            else
            {
                throw new Exception("Unsupported image type.");
            }
        }

        /// <summary>
        /// A path with no '.' makes LastIndexOf return -1, and Substring then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static bool ImageIsJPEG(string imagePath)
        {
            string extention = imagePath.Substring(imagePath.LastIndexOf('.'));
            return (extention.ToLower() == ".jpeg" || extention.ToLower() == ".jpg");
        }

        private static bool ImageIsJP2000(string imagePath)
        {
            return imagePath.Substring(imagePath.LastIndexOf('.')).ToLower() == ".jp2";

        }

        private static bool ImageIsBmp(string imagePath)
        {
            return imagePath.Substring(imagePath.LastIndexOf('.')).ToLower() == ".bmp";
        }

        /// <summary>
        /// Saves an image as bmp.
        /// </summary>
        private static void SaveAsBmp(string sourceImagePath, string destinationPath)
        {
            // Image.FromFile keeps the file locked until disposed. The using block releases it
            // before the same source is copied.
            using (Image sourceImage = Image.FromFile(sourceImagePath))
            {
                sourceImage.Save(destinationPath, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Deletes temporary image files.
        /// </summary>
        public static void DeleteTempImageFile()
        {
            // File.Delete does nothing if the file is already gone.
            File.Delete(Paths.SignBackgroundImageFilename_Temp);
        }
    }
}
