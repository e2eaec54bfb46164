/*
 * Keeps a window's layout settings (splitter distance, size, location, three panel flags and
 * maximized state) and stores them as key=value lines in a text file under the user's local
 * application data folder. Construction sets defaults and then reads the file, so any key absent
 * from the file keeps its default. writeOptions overwrites the whole file. readOptions reads it
 * back line by line and hands each key and value to parseArg, which uses small helpers to turn the
 * text into integers, booleans and integer pairs. Both read and write report failure by returning
 * false and putting the exception message in error.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DalsaNor {
    public class AppOptions {
        public FileInfo saveFile;
        /// <summary>
        /// Holds the message of the last caught exception. readOptions clears it at the start, but
        /// writeOptions does not, so after a successful write it can still hold an older message.
        /// </summary>
        public string error;

        public int splitDist;
        public int sizeWidth;
        public int sizeHeight;
        public int xPos;
        public int yPos;
        public bool listPanelShow;
        public bool visualPanelShow;
        public bool filterShow;
        public bool windowMax;

        public AppOptions() {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\CalriTo\DalsaNor";

            error = "";
            saveFile = new FileInfo(path + @"\appOptions.txt");
            // Creating the folder here lets writeOptions open the file without hitting a missing
            // directory exception.
            if (!saveFile.Directory.Exists)
                Directory.CreateDirectory(saveFile.Directory.FullName);

            // Defaults come first so readOptions only overrides the keys it finds. The read result
            // is discarded, and a missing file leaves every default in place.
            defaultOptions();
            readOptions();
        }

        public bool readOptions() {
            StreamReader sr = null;
            bool bOk = false;
            int ixequals;
            string line;
            string key = "";
            string arg = "";

            try {
                error = "";
                // A missing file counts as failure: the method returns false and error stays
                // empty.
                if (!saveFile.Exists)
                    return bOk;

                sr = new StreamReader(saveFile.FullName);
                bOk = true;
                while ((line = sr.ReadLine()) != null) {
                    // Empty lines are skipped, and so are lines starting with '*', such as the
                    // header lines writeOptions writes.
                    if ((line.Length > 0) && (line.Substring(0, 1) != "*")) {
                        // Splits at the first '='. A line with no '=', or with '=' at index 0, is
                        // ignored. For "size=(800,600)" the key is "size" and arg is "(800,600)";
                        // "splitdist=" gives an empty arg.
                        if ((ixequals = line.IndexOf("=")) > 0) {
                            key = line.Substring(0, ixequals);
                            if ((ixequals + 1) < line.Length)
                                arg = line.Substring((ixequals + 1), (line.Length - (ixequals + 1)));
                            else
                                arg = "";
                            parseArg(key, arg);
                        }
                    }
                }
            } catch (Exception e) {
                // Values parsed before the exception stay in the fields.
                error = e.Message;
                bOk = false;
            } finally {
                if (sr != null)
                    sr.Close();
            }

            return bOk;
        }

        public bool writeOptions() {
            StreamWriter sw = null;
            string rStates;
            bool bOk = false;

            try {
                sw = new StreamWriter(saveFile.FullName);
                sw.WriteLine("* DalsaNor options updated: " + DateTime.Now.ToLongDateString() + " at " + DateTime.Now.ToShortTimeString());
                sw.WriteLine("*                            From " + saveFile.FullName);

                // Each key written here must match a key in parseArg, or the value is not restored
                // on the next read.
                sw.WriteLine("splitdist=" + splitDist.ToString());
                sw.WriteLine("size=(" + sizeWidth.ToString() + "," + sizeHeight.ToString() + ")");
                sw.WriteLine("location=(" + xPos.ToString() + "," + yPos.ToString() + ")");

                rStates = listPanelShow ? "true" : "false";
                // listPanelShow is stored under the key linepanelshow, which is the same key
                // parseArg reads.
                sw.WriteLine("linepanelshow=" + rStates);

                rStates = visualPanelShow ? "true" : "false";
                sw.WriteLine("visualpanelshow=" + rStates);

                rStates = filterShow ? "true" : "false";
                sw.WriteLine("filtershow=" + rStates);

                rStates = windowMax ? "true" : "false";
                sw.WriteLine("windowmax=" + rStates);
                bOk = true;
            } catch (Exception e) {
                error = e.Message;
                bOk = false;
            } finally {
                if (sw != null)
                    sw.Close();
            }

            return bOk;
        }

        private void defaultOptions() {
            splitDist = 208;
            // Size and location start at -1 until a saved value replaces them.
            sizeWidth = -1;
            sizeHeight = -1;
            xPos = -1;
            yPos = -1;
            listPanelShow = true;
            visualPanelShow = false;
            filterShow = false;
            windowMax = false;
        }

        private void parseArg(string key, string arg) {
            int[] value = {0, 0};
            // Unknown keys change nothing. A later line with the same key overwrites an earlier
            // one.
            if (key == "splitdist") {
                splitDist = getInteger(arg);
            } else if (key == "size") {
                value[0] = 0;
                value[1] = 0;
                parseDoubleInteger(arg, value);
                sizeWidth = value[0];
                sizeHeight = value[1];
            } else if (key == "location") {
                value[0] = 0;
                value[1] = 0;
                parseDoubleInteger(arg, value);
                xPos = value[0];
                yPos = value[1];
            } else if (key == "linepanelshow") {
                listPanelShow =  getBool(arg);
            } else if (key == "visualpanelshow") {
                visualPanelShow = getBool(arg);
            } else if (key == "filtershow") {
                filterShow = getBool(arg);
            } else if (key == "windowmax") {
                windowMax = getBool(arg);
            }
        }

        private int getInteger(string arg) {
            // Returns -1 when parsing fails, for example for "", "abc" or a number outside the int
            // range. A bad splitdist therefore becomes -1 rather than keeping its default.
            int argv = -1;
            try {
                argv = int.Parse(arg);
            } catch {
            }

            return argv;
        }

        private bool getBool(string arg) {
            bool tf = false;

           // Case-insensitive substring test: "True" and "TRUE" give true, while "false", "1" or
           // an empty value give false.
           if (arg.ToLower().IndexOf("true") >= 0)
                tf = true;

            return tf;
        }

        /// <summary>
        /// Reads "(a,b)" into result[0] and result[1]. Trace of "(800,600)": the comma is at 4 and
        /// '(' at 0, so the first part is Substring(1,3) = "800"; ')' is found at 8 after the
        /// comma, so the second part is Substring(5,3) = "600". Written negatives such as "(-1,-1)"
        /// parse back to -1 and -1.
        /// </summary>
        private void parseDoubleInteger(string arg, int[] result) {
            int ix = (arg.Length > 0) ? arg.IndexOf(",") : -1;
            int ib = (arg.Length > 0) ? arg.IndexOf("(") : 0;
            int value1 = 0;
            int value2 = 0;
            // With no comma, or a comma at index 0 or 1, both values stay 0. A part that fails to
            // parse becomes -1 through getInteger.
            if ((ix > 1) && ((ib + 1) < arg.Length)) {
                if (ix == 0) {
                    value1 = 0;
                } else {
                    value1 = getInteger(arg.Substring(ib + 1, ix - (ib+1)));
                }
                if ((ix + 1) < arg.Length) {
                    ib = arg.IndexOf(")",ix);
                    // If there is no ')' after the comma, the second value stays 0.
                    if (ib > 0)
                        value2 = getInteger(arg.Substring(ix + 1, ib - (ix+1)));
                }
            }

            // Arrays shorter than two elements are left untouched.
            if (result.Length >= 2) {
                result[0] = value1;
                result[1] = value2;
            }
        }
    }
}
