/*
 * Classifies paths as images or packages by extension, and records which folder or package is
 * being viewed. It produces a page bitmap and page list for a folder, a single image file or a
 * package, handing package work to PackageUtil. Folder page lists are built depth-first: a
 * folder's own images come first, then each subfolder in turn. Files and subfolders are ordered by
 * FileSort unless VIEW_ORDER_SYSTEM is set, and subfolders are skipped when VIEW_WITHOUT_SUBFOLDER
 * is set. The comparer classes order BookInfo entries by name, page count or current page,
 * breaking ties by name and then key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace LocalManga.util {
    class ImageUtil {

        public static bool isImageFile(String path) {
            // False for null, for a path with no dot and for an existing directory, so a folder
            // named like x.jpg is not taken as an image.
            if(path==null || path.LastIndexOf('.')<0 || Directory.Exists(path) )
                return false;

            // The extension keeps its leading dot and is lower-cased, so "C:\x\P01.JPG " gives
            // ".jpg"; with a dot after it, it matches only a whole listed extension.
            String ext = path.Substring(path.LastIndexOf('.')).Trim().ToLower();
            return (".jpg.bmp.png.gif.jpeg.tif.tiff.pcx.".IndexOf(ext + ".")>=0);
        }

        public static bool isPackageFile(String path) {
            if(path==null || path.LastIndexOf('.')<0 || Directory.Exists(path) )
                return false;

            // Same test as isImageFile against the package list: C:\b\Vol1.ZIP gives .zip, and
            // .zip. is found in the list.
            String ext = path.Substring(path.LastIndexOf('.')).Trim().ToLower();
            return (".zip.7z.rar.jar.apk.iso.tar.".IndexOf(ext + ".")>=0);
        }

        /// <summary>
        /// True means the path is read as a folder: a directory becomes the current view itself,
        /// and an image file makes its containing folder the current view. A package becomes the
        /// current view but returns false; any other path leaves the current view unchanged and
        /// returns false.
        /// </summary>
        public static bool setCurrentViewIfDir(String path) {
            if(Directory.Exists(path)) {
                Record.currentView = path;
                return true;
            } else if(isImageFile(path)) {
                Record.currentView = Path.GetDirectoryName(path);
                return true;
            } else if( isPackageFile(path) ) {
                Record.currentView = path;
                return false;
            } else
                return false;
        }

        /// <summary>
        /// With isDir true the path is a folder or an image file inside one. Otherwise the page
        /// comes from PackageUtil, and a path that is not an image name is passed to it as null.
        /// </summary>
        public static Bitmap getImage(String path, bool isDir) {
            Bitmap img = null;
            if (isDir) {
                if (Directory.Exists(path)) {
                    img = getImageFromFolder(path);
                } else {
                    img = getImageFromFile(path);
                }
            } else {
                if(!isImageFile(path))
                    path = null;
                img = getImageFromPackage(path);
            }
            return img;
        }

        private static Bitmap getImageFromFile(string imgPath) {
            // A missing file gives null rather than an exception.
            if (!File.Exists(imgPath))
                return null;
            return (Bitmap)Image.FromFile(imgPath);
        }

        private static Bitmap getImageFromPackage(string packagePath) {
            return PackageUtil.getImage(packagePath);
        }

        private static Bitmap getImageFromFolder(string folderPath) {
            String key = Record.getRecord();		
            
            // With no stored reading position, the first image of the folder's page list is shown;
            // a folder without pages gives null.
            if (key == null || key.Trim().Length==0) {
                key = getImgListFromFolder(folderPath).FirstOrDefault();
            }
            // A stored key that no longer exists, or the null from a folder without pages, fails
            // File.Exists and gives null; the first image is not tried in that case.
            if (File.Exists(key))
                return (Bitmap)Image.FromFile(key);

            return null;
        }

        /// <summary>
        /// Dispatches like getImage; for packages the path is not used and the list comes from
        /// PackageUtil.getImageList.
        /// </summary>
        public static List<String> getImageList(String path, bool isDir) {
            List<String> imgs = new List<String>();
            if (isDir) {
                if (Directory.Exists(path)) {
                    imgs = getImgListFromFolder(path);
                } else {
                    imgs = getImgListFromFile(path);
                }
            } else {
                imgs = getImgListFromPackage();
            }
            return imgs;
        }

        private static List<String> getImgListFromFolder(String path) {
            List<String> imgList = new List<String>();
            fetchImagesFromSubFolder(path, imgList);

            return imgList;
        }

        private static List<String> getImgListFromFile(String path) {
            // A single image file yields the page list of its whole folder, subfolders included
            // unless VIEW_WITHOUT_SUBFOLDER is set.
            return getImgListFromFolder(Path.GetDirectoryName(path));
        }

        private static List<String> getImgListFromPackage() {
            return PackageUtil.getImageList();
        }

        /// <summary>
        /// Appends to the shared list in place. For example, a folder with p1.jpg, p2.jpg and a
        /// subfolder ch2 holding a.png gives p1.jpg, p2.jpg, then ch2\a.png.
        /// </summary>
        private static void fetchImagesFromSubFolder(String path, List<String> images) {
            String[] imgFiles = Directory.GetFiles(path);

            List<String> imgs = new List<String>();
            foreach (String file in imgFiles) {
                if (isImageFile(file))
                    imgs.Add(file);
            }
            {
                String[] eimgs = imgs.ToArray();
                // With VIEW_ORDER_SYSTEM set, files keep the order Directory.GetFiles returned.
                if (!Config.getBool("VIEW_ORDER_SYSTEM"))
                    Array.Sort(eimgs, new FileSort());
                images.AddRange(eimgs);
            }

            // Checked at each level, so with the option set only the first folder's own images are
            // listed.
            if (Config.getBool("VIEW_WITHOUT_SUBFOLDER"))
                return;

            String[] subFolders = Directory.GetDirectories(path);
            if (!Config.getBool("VIEW_ORDER_SYSTEM"))
                Array.Sort(subFolders, new FileSort());
            foreach (String subpath in subFolders) {
                fetchImagesFromSubFolder(subpath, images);
            }
        }
    }

    /// <summary>
    /// Orders books by name label. Under VIEW_ORDER_SYSTEM it uses String.Compare; otherwise the
    /// shorter name comes first and equal lengths go by String.Compare, so Vol 9 precedes Vol 10.
    /// Equal names fall back to key, compared the same way.
    /// </summary>
    internal class NameSort : IComparer {
        int IComparer.Compare(Object a,Object b) {
            BookInfo infoA = (BookInfo)a;
            BookInfo infoB = (BookInfo)b;
            int result = 0;
            if(Config.getBool("VIEW_ORDER_SYSTEM"))
                result = String.Compare(infoA.label_name.Text,infoB.label_name.Text);
            else if(infoA.label_name.Text.Length == infoB.label_name.Text.Length) {
                result = String.Compare(infoA.label_name.Text,infoB.label_name.Text);
            } else {
                result = ( (infoA.label_name.Text.Length > infoB.label_name.Text.Length) ? 1 : -1);
            }
            if(result == 0) {
                if(Config.getBool("VIEW_ORDER_SYSTEM"))
                    result = String.Compare(infoA.key,infoB.key);
                else if(infoA.key.Length == infoB.key.Length) {
                    result = String.Compare(infoA.key,infoB.key);
                } else {
                    result = ( (infoA.key.Length > infoB.key.Length) ? 1 : -1);
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Orders page and folder paths as NameSort orders names without system order: the shorter
    /// path first, equal lengths compared as text, so "p9.jpg" comes before "p10.jpg".
    /// </summary>
    internal class FileSort : IComparer {
        int IComparer.Compare(Object a,Object b) {
            String pathA = (String)a;
            String pathB = (String)b;
            // Whole paths are compared, so for files in different folders the folder part also
            // counts toward length.
            if(pathA.Length == pathB.Length)
                return String.Compare(pathA,pathB);
            return ( (pathA.Length > pathB.Length) ? 1 : -1);
        }
    }

    /// <summary>
    /// Orders books by total page count, fewest first; equal counts fall back to name and then key,
    /// as in NameSort.
    /// </summary>
    internal class TotalSort : IComparer {
        int IComparer.Compare(Object a,Object b) {
            BookInfo infoA = (BookInfo)a;
            BookInfo infoB = (BookInfo)b;
            int result = infoA.totalImgCount - infoB.totalImgCount;
            if(result == 0) {
                // An exception in this tie-break leaves result at 0, because result is assigned
                // only after a comparison succeeds, so the two books count as equal.
                try {
                    if(Config.getBool("VIEW_ORDER_SYSTEM"))
                        result = String.Compare(infoA.label_name.Text,infoB.label_name.Text);
                    else if(infoA.label_name.Text.Length == infoB.label_name.Text.Length) {
                        result = String.Compare(infoA.label_name.Text,infoB.label_name.Text);
                    } else {
                        result = ( (infoA.label_name.Text.Length > infoB.label_name.Text.Length) ? 1 : -1);
                    }
                    if(result == 0) {
                        if(Config.getBool("VIEW_ORDER_SYSTEM"))
                            result = String.Compare(infoA.key,infoB.key);
                        else if(infoA.key.Length == infoB.key.Length) {
                            result = String.Compare(infoA.key,infoB.key);
                        } else {
                            result = ( (infoA.key.Length > infoB.key.Length) ? 1 : -1);
                        }
                    }
                } catch { }
            }
            return result;
        }
    }

    /// <summary>
    /// Orders books by current page index, highest first. With index 12 for A and 5 for B, 5 - 12 =
    /// -7, so A sorts before B. Ties fall back to name and then key, as in NameSort.
    /// </summary>
    internal class CurrSort : IComparer {
        int IComparer.Compare(Object a,Object b) {
            BookInfo infoA = (BookInfo)a;
            BookInfo infoB = (BookInfo)b;
            int result = infoB.currImgIndex-infoA.currImgIndex;
            if(result == 0) {
                if(Config.getBool("VIEW_ORDER_SYSTEM"))
                    result = String.Compare(infoA.label_name.Text,infoB.label_name.Text);
                else if(infoA.label_name.Text.Length == infoB.label_name.Text.Length) {
                    result = String.Compare(infoA.label_name.Text,infoB.label_name.Text);
                } else {
                    result = ( (infoA.label_name.Text.Length > infoB.label_name.Text.Length) ? 1 : -1);
                }
                if(result == 0) {
                    if(Config.getBool("VIEW_ORDER_SYSTEM"))
                        result = String.Compare(infoA.key,infoB.key);
                    else if(infoA.key.Length == infoB.key.Length) {
                        result = String.Compare(infoA.key,infoB.key);
                    } else {
                        result = ( (infoA.key.Length > infoB.key.Length) ? 1 : -1);
                    }
                }
            }
            return result;
        }
    }

}
