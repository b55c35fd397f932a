/*
 * Saves and restores a WinForms form's window state, location and size in a single XML file, with
 * one row per form keyed by its trimmed name, or by "Name/Sympol" when a symbol is given. The
 * Serialisation overloads load the file into the shared DataSet, update the matching row or append
 * a new one, and write the whole set back. The DeSerialisation overloads read the same file and
 * apply the first matching row to the form. CreateXMLDOC writes a fresh one-entry file when the
 * existing one can't be read, and its element names set the table and column names that the
 * DataSet infers. Every public method swallows its exceptions, so a bad or missing file leaves the
 * form unchanged instead of throwing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FormStayle
{
    public class Style
    {
        /// <summary>
        /// Shared by all calls on this instance. The Serialisation overloads clear it first, but
        /// the DeSerialisation overloads read into it without clearing, so rows from earlier reads
        /// on the same instance stay and the first match wins.
        /// </summary>
        DataSet Ds = new DataSet();
        /// <summary>
        /// Working row for the current lookup or insert. It is a field, so each call overwrites it.
        /// </summary>
        DataRow Row;

        string FilePath = "";

        public Style(string FilePath)
        {
            // The argument is a folder, and the fixed file name is appended with a backslash, so
            // "C:\\cfg" gives "C:\\cfg\\FormStyle.xml".
            this.FilePath = FilePath + "\\FormStyle.xml";
        }

        public Style()
        {
            // A bare file name, resolved against the process's current directory.
            FilePath = "FormStyle.xml";
        }

        public void Serialisation(Form form)
        {
            bool save = false;
            // Removes rows from any earlier call so the file contents are the only data searched.
            Ds.Clear();
            try
            {
                Ds.ReadXml(FilePath);
            }
            catch (Exception)
            {

                // Writes a new file holding one entry for this form, with its name and state and
                // empty Size and Location elements. Ds is not reloaded here, so the search below
                // runs on whatever Ds already holds.
                CreateXMLDOC(form);
          
            }
            try
            {

                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        Row = Ds.Tables[0].Rows[i];
                        // Both sides are trimmed, so stored names with stray spaces still match.
                        if (form.Name.Trim() == Row["Name"].ToString().Trim())
                        {
                            save = true;
                            // When minimized, only the state is written, so the last normal
                            // Location and Size stay in the file for the next restore.
                            if (form.WindowState == FormWindowState.Minimized)
                                Row["FormState"] = form.WindowState.ToString();
                            else
                            {

                                Row["FormState"] = form.WindowState.ToString();
                                // Stored as the Point's text, e.g. "{X=10,Y=20}", which
                                // DeSerialisation takes apart by braces, commas and equals signs.
                                Row["Location"] = form.Location;
                                Row["Size"] = form.Size;
                            }

                            // The whole DataSet is written back, replacing the file each time one
                            // row changes.
                            Ds.WriteXml(FilePath);
                            break;
                        }
                    }
                    catch
                    {
                        // An error anywhere in this row, even after a match, resets the flag, so
                        // the loop moves on and the method then appends a new row instead of
                        // reporting failure.
                        save = false;
                    }
                }

                if (!save)
                {
                    Ds.Clear();
                    // Rereading from the file drops any half-applied edits to in-memory rows
                    // before the new row is appended.
                    Ds.ReadXml(FilePath);
                    // Needs Tables[0] to have the Name, FormState, Location and Size columns,
                    // which exist when the file follows CreateXMLDOC's layout. Otherwise this
                    // throws and the outer catch ends the call.
                    Row = Ds.Tables[0].NewRow();

                    Row["Name"] = form.Name.Trim();

                    if (form.WindowState == FormWindowState.Minimized)
                        Row["FormState"] = form.WindowState.ToString();
                    else
                    {

                        Row["FormState"] = form.WindowState.ToString();
                        Row["Location"] = form.Location;
                        Row["Size"] = form.Size;
                    }
                    Ds.Tables[0].Rows.Add(Row);

                    Ds.WriteXml(FilePath);
                }
             }
            catch
            {

            
            }
        }


        /// <summary>
        /// Same flow as the one-argument overload, but the key is "FormName/Sympol", so one form
        /// can keep separate entries per symbol, e.g. "MainForm/EURUSD".
        /// </summary>
        public void Serialisation(Form form, String Sympol)
        {
            bool save = false;

            Ds.Clear();
            try
            {
                Ds.ReadXml(FilePath);
            }
            catch (Exception)
            {

                // The fresh file's entry is keyed by the plain form name, because the one-argument
                // CreateXMLDOC is called here.
                CreateXMLDOC(form);

            }
            try
            {
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        Row = Ds.Tables[0].Rows[i];
                        // The symbol is trimmed before joining, so " EUR " and "EUR" give the same
                        // key.
                        if (form.Name.Trim() + "/" + Sympol.Trim() == Row["Name"].ToString().Trim())
                        {
                            save = true;
                            if (form.WindowState == FormWindowState.Minimized)
                                Row["FormState"] = form.WindowState.ToString();
                            else
                            {

                                Row["FormState"] = form.WindowState.ToString();
                                Row["Location"] = form.Location;
                                Row["Size"] = form.Size;
                            }

                            Ds.WriteXml(FilePath);
                            break;
                        }
                    }
                    catch
                    {
                        // As in the other overload, a failure on the matched row sends control to
                        // the append branch below.
                        save = false;
                    }
                }


                if (!save)
                {
                    Ds.Clear();
                    Ds.ReadXml(FilePath);
                    Row = Ds.Tables[0].NewRow();

                    // The stored key matches what the loop compares against, so the next call
                    // updates this row instead of adding another.
                    Row["Name"] = form.Name.Trim() + "/" + Sympol.Trim();

                    if (form.WindowState == FormWindowState.Minimized)
                        Row["FormState"] = form.WindowState.ToString();
                    else
                    {

                        Row["FormState"] = form.WindowState.ToString();
                        Row["Location"] = form.Location;
                        Row["Size"] = form.Size;
                    }
                    Ds.Tables[0].Rows.Add(Row);

                    Ds.WriteXml(FilePath);
                }
            }
            catch
            {// do nothing
            }
        }



        /// <summary>
        /// Applies the first row whose Name equals the trimmed form name. The stored name is not
        /// trimmed here, so the match depends on Serialisation having saved it trimmed.
        /// </summary>
        public void DeSerialisation(Form form)
        {
            string _Location = "";
            string _Level = "";
            string _Size = "";

            // A missing or unreadable file is ignored. Tables[0] then throws below and the outer
            // catch leaves the form as it was.
            try { Ds.ReadXml(FilePath); }
            catch { }


            try
            {
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        Row = Ds.Tables[0].Rows[i];
                        if (form.Name.Trim() == Row["Name"].ToString())
                        {

                            // Only the exact strings "Maximized" and "Minimized" restore a state.
                            // Any other value, such as "Normal", restores the bounds instead.
                            if (Row["FormState"].ToString() == "Maximized")
                            {
                                form.WindowState = FormWindowState.Maximized;
                                // Location and Size are not applied for a maximized form, so its
                                // restored bounds come from Windows' own handling.
                                break;
                            }
                            else if (Row["FormState"].ToString() == "Minimized")
                            {
                                form.WindowState = FormWindowState.Minimized;
                                break;
                            }
                            else
                            {
                                _Location = Row["Location"].ToString();
                                _Location = _Location.Replace("{", "");
                                _Location = _Location.Replace("}", "");
                                string[] arr = _Location.Split(',');
                                _Level = arr[0];
                                // Trace for "{X=10,Y=20}": removing the braces gives "X=10,Y=20",
                                // splitting on commas gives "X=10" and "Y=20", and the text after
                                // each '=' parses to 10 and 20.
                                int _x = int.Parse(_Level.Split('=')[1]);
                                _Level = arr[1];
                                int _y = int.Parse(_Level.Split('=')[1]);
                                Point p = new Point(_x, _y);
                                // The location is applied before the size is parsed, so a bad Size
                                // string still leaves the new location in place.
                                form.Location = p;

                                _Size = Row["Size"].ToString();
                                _Size = _Size.Replace("{", "");
                                _Size = _Size.Replace("}", "");
                                string[] arr1 = _Size.Split(',');
                                // Size text is "{Width=800, Height=600}". The second part keeps a
                                // leading space (" Height=600"), but only the text after '=' is
                                // parsed, so 600 still comes out.
                                int _wight = int.Parse(arr1[0].Split('=')[1]);
                                int _hieght = int.Parse(arr1[1].Split('=')[1]);
                                form.Size = new Size(_wight, _hieght);

                                break;
                            }
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Restores Location and Size from the matching row whatever its stored FormState, and
        /// never changes WindowState.
        /// </summary>
        public void DeSerialisation(Form form, bool isMaximize)
        {
            string _Location = "";
            string _Level = "";
            string _Size = "";


            try { Ds.ReadXml(FilePath); }
            catch { }


            try
            {
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        Row = Ds.Tables[0].Rows[i];
                        // Same untrimmed comparison of the stored name as the one-argument
                        // overload.
                        if (form.Name.Trim() == Row["Name"].ToString())
                        {
                            _Location = Row["Location"].ToString();
                            _Location = _Location.Replace("{", "");
                            _Location = _Location.Replace("}", "");
                            string[] arr = _Location.Split(',');
                            _Level = arr[0];
                            int _x = int.Parse(_Level.Split('=')[1]);
                            _Level = arr[1];
                            int _y = int.Parse(_Level.Split('=')[1]);
                            Point p = new Point(_x, _y);
                            form.Location = p;

                            _Size = Row["Size"].ToString();
                            _Size = _Size.Replace("{", "");
                            _Size = _Size.Replace("}", "");
                            string[] arr1 = _Size.Split(',');
                            int _wight = int.Parse(arr1[0].Split('=')[1]);
                            int _hieght = int.Parse(arr1[1].Split('=')[1]);
                            form.Size = new Size(_wight, _hieght);

                            // Stops at the first matching row even when several rows share the
                            // name.
                            break;


                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Looks up the "FormName/Sympol" key written by the two-argument Serialisation and
        /// restores state or bounds the same way as the one-argument overload.
        /// </summary>
        public void DeSerialisation(Form form, String Sympol)
        {
            string _Location = "";
            string _Level = "";
            string _Size = "";

            try { Ds.ReadXml(FilePath); }
            catch { }


            try
            {
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        Row = Ds.Tables[0].Rows[i];
                        if (form.Name.Trim() + "/" + Sympol.Trim() == Row["Name"].ToString())
                        {

                            // Maximized is matched without regard to case, but Minimized below
                            // must match exactly.
                            if (Row["FormState"].ToString().ToLower() == "maximized")
                            {
                                form.WindowState = FormWindowState.Maximized;
                                break;
                            }
                            else if (Row["FormState"].ToString() == "Minimized")
                            {
                                form.WindowState = FormWindowState.Minimized;
                                break;
                            }
                            else
                            {
                                _Location = Row["Location"].ToString();
                                _Location = _Location.Replace("{", "");
                                _Location = _Location.Replace("}", "");
                                string[] arr = _Location.Split(',');
                                _Level = arr[0];
                                int _x = int.Parse(_Level.Split('=')[1]);
                                _Level = arr[1];
                                int _y = int.Parse(_Level.Split('=')[1]);
                                Point p = new Point(_x, _y);
                                form.Location = p;

                                _Size = Row["Size"].ToString();
                                _Size = _Size.Replace("{", "");
                                _Size = _Size.Replace("}", "");
                                string[] arr1 = _Size.Split(',');
                                int _wight = int.Parse(arr1[0].Split('=')[1]);
                                int _hieght = int.Parse(arr1[1].Split('=')[1]);
                                form.Size = new Size(_wight, _hieght);

                                break;
                            }
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds &lt;Forms&gt;&lt;Serealisation&gt; with Name, FormState, Size and Location
        /// children. When the DataSet reads this back, the repeated element becomes Tables[0] and
        /// the children become its columns.
        /// </summary>
        private void CreateXMLDOC(Form form)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = doc.CreateElement("Forms");
            doc.AppendChild(root);
            System.Xml.XmlElement child = doc.CreateElement("Serealisation");
            root.AppendChild(child);
            System.Xml.XmlElement child1 = doc.CreateElement("Name");
            child1.InnerText = form.Name.Trim();
            child.AppendChild(child1);
            System.Xml.XmlElement child2 = doc.CreateElement("FormState");
            child2.InnerText = form.WindowState.ToString();
            child.AppendChild(child2);
            System.Xml.XmlElement child3 = doc.CreateElement("Size");
            // Size and Location are left empty. DeSerialisation fails to parse them and skips the
            // row until a later Serialisation fills them.
            child.AppendChild(child3);
            System.Xml.XmlElement child4 = doc.CreateElement("Location");
            child.AppendChild(child4);
            // Overwrites any existing file at FilePath, discarding entries for other forms.
            doc.Save(FilePath);
        }


        private void CreateXMLDOC(Form form, String Sympol)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = doc.CreateElement("Forms");
            doc.AppendChild(root);
            System.Xml.XmlElement child = doc.CreateElement("Serealisation");
            root.AppendChild(child);
            System.Xml.XmlElement child1 = doc.CreateElement("Name");
            // Same layout as the one-argument version, but the first entry's Name is the combined
            // "FormName/Sympol" key used by the symbol overloads.
            child1.InnerText = form.Name.Trim() + "/" + Sympol.Trim();
            child.AppendChild(child1);
            System.Xml.XmlElement child2 = doc.CreateElement("FormState");
            child2.InnerText = form.WindowState.ToString();
            child.AppendChild(child2);
            System.Xml.XmlElement child3 = doc.CreateElement("Size");
            child.AppendChild(child3);
            System.Xml.XmlElement child4 = doc.CreateElement("Location");
            child.AppendChild(child4);
            doc.Save(FilePath);
        }


    }
}
