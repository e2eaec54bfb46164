using System;

using System.IO;
using HtmlVersion;

namespace UnitConvert
{
	/// <summary>
	/// public class AppOptions persists application options to storage
	/// and brings stored options to application variables
	/// </summary>
	public class AppOptions
	{
		// members

		/// <summary>
		/// The location where the info is contained
		/// </summary>
		public FileInfo saveFile;

		/// <summary>
		/// A data structure containing the last time the checkForNewVersion
		/// was invoked.
		/// </summary>
		public LogCheck logCheck;

		/// <summary>
		/// A string type variable to carry error information to UI thread
		/// </summary>
		public string error;
		/// <summary>
		/// Distance from the left of the left control left side of splitter 
		/// </summary>
		public int splitDist;

		/// <summary>
		/// Width of the UI window main form in pixels
		/// </summary>
		public int sizeWidth;

		/// <summary>
		/// Height of the UI window main form in pixels
		/// </summary>
		public int sizeHeight;

		/// <summary>
		/// Position of the UI win main form in pixels from left of screen
		/// </summary>
		public int xPos;

		/// <summary>
		/// Position of the UI win main form in pixels from top of screen 
		/// </summary>
		public int yPos;

		/// <summary>
		/// The left panel display flag, false = don't display, 
		/// true = display show list of units
		/// </summary>
		public bool listPanelShow; 

		/// <summary>
		/// The right panel display flage, false = don't display
		/// true = do display show a visual conversion between units
		/// </summary>
		public bool visualPanelShow; 
		
		/// <summary>
		/// false = hide scroll filter pane, true = show
		/// </summary>
		public bool filterShow;  

		/// <summary>
		/// false = window normal, true = window maximized, 
		/// recommended is ignored most of the time
		/// </summary>
		public bool windowMax;  

		/// <summary>
		/// Constructor loads default data then trys to read preferences
		/// from the file system.
		/// </summary>
		public AppOptions()
		{
			string s = Environment.GetFolderPath(
				Environment.SpecialFolder.LocalApplicationData)
				+"\\CalriTo\\UnitConvert";
			error = "";

			saveFile = new FileInfo(s+"\\appOptions.txt");
			logCheck = new LogCheck();
        
			// The folder is created before defaults are set and options are read, so that a later
			// write has somewhere to go.
			if(! saveFile.Directory.Exists) 
				{ Directory.CreateDirectory(saveFile.Directory.FullName); }

			// Defaults are set first, so any key missing from the file keeps its default value.
			defaultOptions();
			readOptions();
		}

		/// <summary>
		/// Reads saved options from the file system
		/// and stores them in public variables
		/// </summary>
		/// <returns>false = Can't read, true = successful</returns>
		public bool readOptions()
		{
			StreamReader f1  = null;
			bool success = false;

			int i;

			string line;
			string key = "";
			string arg = "";

			try
			{
				error = "";
				// A missing file returns false but keeps the defaults, and no error is set.
				if (!saveFile.Exists) { return success; }
				f1 = new StreamReader(saveFile.FullName);
				success = true;

				while ((line = f1.ReadLine()) != null)
				{
					// Lines that are empty or start with * are comments. Lines without = or with =
					// in the first position are skipped.
					if (line.Length > 0 && line.Substring(0, 1) != "*")
					{
						if ((i = line.IndexOf("=")) > 0)
						{
							key = line.Substring(0, i);
							if ((i += 1) < line.Length)
							{
								arg = line.Substring(i, (line.Length - i));
							}
							else
							{
								arg = "";
							}
							// Unknown keys are ignored by parseArg.
							parseArg(key, arg); 
						}
					}
				}
			}
			catch(System.Exception e)
			{
				this.error = e.Message;
				success = false;
			}
			finally
			{
				if (f1 != null) { f1.Close(); }
			}
			return success;
		}

		/// <summary>
		/// Writes the current value of public member variables to
		/// preferences file.
		/// </summary>
		/// <returns></returns>
		public bool writeOptions()
		{            
			StreamWriter f1 = null;
			string s; 

			bool success = false;
			try
			{
				f1 = new StreamWriter(saveFile.FullName);

				f1.WriteLine("* UnitConvert options updated: "
						+ DateTime.Now.ToLongDateString()
						+ " at " + DateTime.Now.ToShortTimeString());
				f1.WriteLine("*                            From " +
					saveFile.FullName);
				f1.WriteLine("splitdist=" + splitDist.ToString());
				f1.WriteLine("size=(" + sizeWidth.ToString() + "," +
					sizeHeight.ToString() + ")");
				f1.WriteLine("location=(" + xPos.ToString() + "," +
					yPos.ToString() + ")");
				s = this.listPanelShow == true ? "true" : "false";
				// The key is linepanelshow even though the field is listPanelShow, and readOptions
				// depends on this exact spelling.
				f1.WriteLine("linepanelshow=" + s);
				s = this.visualPanelShow == true ? "true" : "false";
				f1.WriteLine("visualpanelshow=" + s);
				s = this.filterShow == true ? "true" : "false";
				f1.WriteLine("filtershow=" + s);
				s = this.windowMax == true ? "true" : "false";
				f1.WriteLine("windowmax=" + s);
				f1.WriteLine("logcheckinterval="
					+ logCheck.checkInterval.ToString());
				f1.WriteLine("logcheckdate=" + 
					datetimeToString(logCheck.checkDate));
				success = true;
			}
			catch (System.Exception e)
			{
				this.error = e.Message;
				success = false;
			}
			finally
			{
				if (f1 != null) { f1.Close(); }
			}
			return success;
		}

		/// <summary>
		/// Sets the Application properties to a default value
		/// </summary>
		private void defaultOptions()
		{
			splitDist = 208;
			// A value of -1 means no size or position has been saved yet.
			sizeWidth = -1;
			sizeHeight = -1;
			xPos = -1;
			yPos = -1;
			listPanelShow = true;
			visualPanelShow = false;
			filterShow = false;
			windowMax = false;
			logCheck.checkDate = DateTime.Now;
			logCheck.checkInterval = 7;
		}

		/// <summary>
		/// parses the text representation in the preferences file
		/// and stores the correspondong value in a public variable
		/// </summary>
		/// <param name="key">The pubic variable</param>
		/// <param name="arg">The text representation to be parsed 
		/// and put in the variable's storage</param>
		private void parseArg(string key, string arg)
		{
			int[] temp = new int[2] { 0, 0 };
			if (key == "splitdist")
			{
				splitDist = getInteger(arg); return;
			}
			else if (key == "size")
			{
				temp[0] = 0; temp[1] = 0;
				parseDoubleInteger(arg, temp); 
				sizeWidth = temp[0]; sizeHeight = temp[1];
				return;
			}
			else if (key == "location")
			{
				temp[0] = 0; temp[1] = 0;
				parseDoubleInteger(arg, temp); 
				xPos = temp[0]; yPos = temp[1];
				return;
			}
			else if (key == "linepanelshow")
			{
				listPanelShow = getBool(arg); return;
			}
			else if (key == "visualpanelshow")
			{
				visualPanelShow = getBool(arg); return;
			}
			else if (key == "filtershow")
			{
				filterShow = getBool(arg); return;
			}
			else if (key == "windowmax")
			{
				windowMax = getBool(arg); return;
			}
			else if (key == "logcheckinterval")
			{
				logCheck.checkInterval = getInteger(arg); return;
			}
			else if (key == "logcheckdate")
			{
				logCheck.checkDate = parseDateTime(arg); 
			}
		}

		/// <summary>
		/// helper function to covert a string value to an integer
		/// </summary>
		/// <param name="arg">A string form of an integer</param>
		/// <returns>An integer value corresponding to Arg</returns>
		private int getInteger(string arg)
		{
			int i = -1;
			// Text that does not parse returns -1, the same as a stored -1.
			try { i = int.Parse(arg); } catch { return -1; }
			return i;
		}

		/// <summary>
		/// helper function to convert a string to a boolean
		/// </summary>
		/// <param name="arg">A string representation of a boolean value</param>
		/// <returns>A boolean value corresponding to arg</returns>
		private bool getBool(string arg)
		{
			bool result = false;
			// Any argument that contains "true", whatever its case, reads as true, and everything
			// else is false.
			if (arg.ToLower().IndexOf("true") >= 0) { result = true; }
			return result;
		}

		//(123,23) radix (?,?) integer conversion
			/// <summary>
			/// private helper function to convert a string to a pair of integer values
			/// </summary>
			/// <param name="arg">Needs to have the pattern Arg=(p,q), p&gt;0, q&gt;0</param>
			/// <param name="result">Must be initialized, minimum length is 2, (p,q)</param>
			private void parseDoubleInteger(string arg, int[] result)
		{
			// "(800,600)" gives the comma at 4, the first number from index 1 to 4, and the second
			// from 5 up to the ")".
			int comma = arg.Length > 0 ? arg.IndexOf(",") : -1;
			int bracketLeft = arg.Length > 0 ? arg.IndexOf("(") : 0;
			int number1 = 0, number2 = 0;

			// The comma must be past index 1, so input with no comma or a comma too early leaves
			// both numbers at 0.
			if (comma > 1)
			{
				if ((bracketLeft += 1) < arg.Length)
				{
					if (comma == 0) { number1 = 0; }
					else { number1 = getInteger(arg.Substring(bracketLeft, (comma - bracketLeft))); }
					if ((comma += 1) < arg.Length)
					{
						if ((bracketLeft = arg.IndexOf(")", comma)) > 0)
						{
							number2 = getInteger(arg.Substring(comma,
													(bracketLeft - comma)));
						}
					}
				}
			}

			if (result.Length >= 2)
			{
				result[0] = number1;
				result[1] = number2;
			}
		}

		/// <summary>
		/// private helper function to convert a date to a string date
		/// </summary>
		/// <param name="dt">The date</param>
		/// <returns>A string representation of the date</returns>
		private string datetimeToString(System.DateTime dt)
		{
			return (dt.Year.ToString("0000") + "," + dt.Month.ToString("00")
				+ "," + dt.Day.ToString("00") + "," + dt.Hour.ToString("00")
				+ "," + dt.Minute.ToString("00") + ","
				+ dt.Second.ToString("00") + ",");
		}

		/// <summary>
		/// private helper function to convert a string value to a date value
		/// </summary>
		/// <param name="arg">A string representation of a date</param>
		/// <returns></returns>
		private System.DateTime parseDateTime(string arg)
		{
			System.DateTime dt = System.DateTime.Now;
			string target = "";
			int i = 0, j = 0;
			int y = 1970, mo = 1, d = 1, h = 0, m = 0, s = 0;
			int int1 = 0, lastInt = 0;

			for(int index = 0; index < arg.Length; i += 1, index = lastInt +1)
			{
				// Parsing stops at the first field with no closing comma, so any field not read
				// keeps its 1970-01-01 00:00:00 default.
				if((int1 = arg.IndexOf(",", index)) <= index) { break; }
				target = arg.Substring(index, (int1 - index));
				lastInt = int1;
				j = getInteger(target); 

				switch(i)
				{
					case 0: { y = j; } break;
					case 1: { mo = j; } break;
					case 2: { d = j; } break;
					case 3: { h = j; } break;
					case 4: { m = j; } break;
					case 5: { s = j; } break;
					default:	{} break;
				}
			}

			try
			{
				dt = new System.DateTime(y, mo, d, h, m, s);
			}
			catch
			{
				// An impossible date, such as a -1 from a field that did not parse, falls back to
				// the current time.
				dt = System.DateTime.Now;
			}
			return dt;
		}
	}
}
