/*
 * Exercises the main window's profile, layout, grid, reconnection, update and session features
 * through the same handlers its menus and buttons call. Field and Handler reach members by
 * reflection on the runtime type. Press posts a step with BeginInvoke whenever that step may open
 * a modal window. Answer then waits for the client's message box, reads its text and closes it.
 * LogOutAndIn and the server restarts check that what a feature saved still holds after a new
 * login. The update test instead starts a separate copy of the client under mono and drives its
 * windows with xdotool.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientWindowsApplication;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>The main window's own jobs, each from the control that offers it.</summary>
    public class ProfileTests
    {
        /// <summary>
        /// Adds Static to what the order tests use. Without DeclaredOnly, one lookup on the runtime
        /// type finds its own members and inherited non-private ones, but not private members
        /// declared in base classes.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so GetValue then throws.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        /// <summary>Calls a handler of the main window (or of a form) as its control does.</summary>
        static void Handler(object owner, string name)
        {
            // Unlike the order tests' Call, the owner itself is passed as the sender.
            owner.GetType().GetMethod(name, Any).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>Presses without waiting: the press may open a modal window.</summary>
        static void Press(ClientSession session, Action<ClientForm> press)
        {
            // BeginInvoke returns at once. Answer or Until then waits for the outcome on the
            // test's side.
            session.Form.BeginInvoke(press, session.Form);
        }

        /// <summary>Waits for the client's message box, returns its text and closes it.</summary>
        static string Answer(ClientSession session)
        {
            // Closed only once it is shown modally, as a person would.
            session.Until(form => session.OpenForm<ClientWindowsApplication.Message>() is Form shown && shown.Visible && shown.Modal);
            // Taken after the wait, so the box is the shown modal one.
            ClientWindowsApplication.Message box = session.OpenForm<ClientWindowsApplication.Message>();
            // The label is read and the box closed in one step on the form, so the text is
            // captured before the box goes away.
            string text = session.Read(form => { string shown = Field<Label>(box, "labelText").Text; box.Close(); return shown; });
            // Waits for the box to be gone, so the next Answer cannot pick up the same one.
            session.Until(form => session.OpenForm<ClientWindowsApplication.Message>() == null);
            return text;
        }

        /// <summary>Waits for the window that showed the answer to close; fails if it stays open.</summary>
        static void Closed<T>(ClientSession session) where T : Form
        {
            session.Until(form => session.OpenForm<T>() == null, 10);
        }

        static ClientSession LoggedIn()
        {
            ClientSession session = new ClientSession();
            session.LogIn("Trader01", "Passw0rd!");
            // Only the market watch and the shown flag are awaited, since these tests check no
            // balances.
            session.Until(form => form.MarketWatchGridTable.Rows.Count == 4 && session.Get<bool>("mainWindowShown"));
            return session;
        }

        static void LogOutAndIn(ClientSession session, string user, string password)
        {
            // Logging out may open a window, so it is posted.
            Press(session, form => Handler(form, "radBtnLogOut_Click"));
            // After logout the main form is hidden and the window held in login is visible; LogIn
            // is called only then.
            session.Until(form => !form.Visible && session.Get<LogIn>("login").Visible);
            session.LogIn(user, password);
        }

        [Fact]
        public void ChangePasswordRefusesAWeakOneAndTheNextLoginUsesTheNewOne()
        {
            using (ClientSession session = LoggedIn())
            {
                // Do is enough here, because opening the change window does not block.
                session.Do(form => Handler(form, "menueItemProfileBtnPassword_Click"));
                ChangePasswordForm change = session.OpenForm<ChangePasswordForm>();
                // Each call fills the old, new and confirm boxes from a posted step and saves. The
                // old password is always the starting one.
                Action<string> save = password => Press(session, form =>
                {
                    Field<RadTextBox>(change, "radTextBoxOld").Text = "Passw0rd!";
                    Field<RadTextBox>(change, "radTextBoxNew").Text = password;
                    Field<RadTextBox>(change, "radTextBoxConfirm").Text = password;
                    Field<RadButton>(change, "radButtonSave").PerformClick();
                });
                // A plain lower-case word is refused, and the form's Password keeps the starting
                // value.
                save("password");
                Assert.Contains("NewPassword Not Contain Complex", Answer(session));
                Assert.Equal("Passw0rd!", session.Read(form => form.Password));
                // A password mixing case, digits and a symbol is accepted. It becomes the form's
                // Password, which the login below must use.
                save("N3w!Passw0rd");
                Assert.Equal("Password changed", Answer(session));
                Assert.Equal("N3w!Passw0rd", session.Read(form => form.Password));
                Closed<ChangePasswordForm>(session);
                LogOutAndIn(session, "Trader01", "N3w!Passw0rd");
                session.Until(form => form.Visible && form.MarketWatchGridTable.Rows.Count == 4);
            }
        }

        [Fact]
        public void ChangeLoginIsSentAndTheNextLoginUsesTheNewName()
        {
            using (ClientSession session = LoggedIn())
            {
                session.Do(form => Handler(form, "menueItemProfileBtnUserID_Click"));
                ChangeLoginForm change = session.OpenForm<ChangeLoginForm>();
                // The argument is the current password to type; the new name is always Trader99 in
                // both boxes.
                Action<string> save = password => Press(session, form =>
                {
                    Field<RadTextBox>(change, "radTextBoxPassword").Text = password;
                    Field<RadTextBox>(change, "radTextBoxNewLogin").Text = "Trader99";
                    Field<RadTextBox>(change, "radTextBoxConfirmLogin").Text = "Trader99";
                    Field<RadButton>(change, "radButtonSave").PerformClick();
                });
                // A five-character password is refused for its length.
                save("short");
                Assert.Contains("Length less than Eight", Answer(session));
                // A wrong password is refused, and userName stays Trader01.
                save("Wr0ng!Pass");
                Assert.Equal("Wrong password", Answer(session));
                Assert.Equal("Trader01", session.Read(form => form.userName));
                // The answer closes the window once its message box has returned; the menu opens it again.
                Closed<ChangeLoginForm>(session);
                session.Do(form => Handler(form, "menueItemProfileBtnUserID_Click"));
                change = session.OpenForm<ChangeLoginForm>();
                // The right password changes the name, and the login after the logout below uses
                // it.
                save("Passw0rd!");
                Assert.Equal("Login changed", Answer(session));
                Assert.Equal("Trader99", session.Read(form => form.userName));
                Closed<ChangeLoginForm>(session);
                LogOutAndIn(session, "Trader99", "Passw0rd!");
                session.Until(form => form.Visible && form.MarketWatchGridTable.Rows.Count == 4);
            }
        }

        [Fact]
        public void AViewShowsOnlyItsSymbolsAndTheServerKeepsIt()
        {
            using (ClientSession session = LoggedIn())
            {
                session.Do(form => Handler(form, "menueItemProfileBtnCustomize_Click"));
                MwView view = session.OpenForm<MwView>();
                // Saving before a name is typed is refused with a message.
                Press(session, form => Field<RadButton>(view, "radButtonSave").PerformClick());
                Assert.Equal("Please Enter The View Name", Answer(session));
                Press(session, form =>
                {
                    Field<RadTextBox>(view, "radTextBoxName").Text = "Mine";
                    CheckedListBox symbols = Field<CheckedListBox>(view, "checkedListBoxSymbols");
                    // Items are found by their text, so the list must hold ABC and TEL.
                    symbols.SetItemChecked(symbols.Items.IndexOf("ABC"), true);
                    symbols.SetItemChecked(symbols.Items.IndexOf("TEL"), true);
                    Field<RadButton>(view, "radButtonSave").PerformClick();
                });
                // The saved view shows up in customerCustomizationTable, found by its name.
                session.Until(form => form.customerCustomizationTable.Rows.Find("Mine") != null);
                // Lists the Symbol cells of rows that are not hidden, sorted, so the check does
                // not depend on grid order.
                Func<ClientForm, string[]> shown = form => form.MarketWatchGrid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .Where(row => !row.Hidden).Select(row => row.Cells["Symbol"].Value.ToString()).OrderBy(s => s).ToArray();
                Action<string> choose = name => session.Do(form =>
                {
                    Telerik.WinControls.UI.RadTabStrip tabs = form.radTabStripMarketWatchstate;
                    object tab = tabs.Items.Cast<object>().First(t => ((Telerik.WinControls.UI.TabItem)t).Text == name);
                    // The tab item itself is passed as the sender of the tab handler.
                    form.GetType().GetMethod("customizationTab_Click", Any).Invoke(form, new[] { tab, EventArgs.Empty });
                });
                choose("Mine");
                session.Until(form => shown(form).SequenceEqual(new[] { "ABC", "TEL" }));
                choose("All");
                // The All tab shows all four symbols again.
                session.Until(form => shown(form).Length == 4);
                LogOutAndIn(session, "Trader01", "Passw0rd!");
                session.Until(form => form.Visible && form.customerCustomizationTable.Rows.Find("Mine") != null);
                // After the new login, the view comes back with its symbols joined by a bar, in
                // the order they were checked.
                Assert.Equal("ABC|TEL", session.Read(form => form.customerCustomizationTable.Rows.Find("Mine")["Symbols"]));
            }
        }

        [Fact]
        public void LostServerIsReconnectedWhenItIsBack()
        {
            using (ClientSession session = LoggedIn())
            {
                // The wait passed to RestartServer must hold during the restart: the reconnect
                // dialog open and the market watch emptied.
                session.RestartServer(() => session.Until(form => session.OpenForm<ReconnectDialog>() != null && form.MarketWatchGridTable.Rows.Count == 0));
                // 40 is given for the reconnection, which ends with the client's own login and the
                // market watch full again.
                session.Until(form => form.MarketWatchGridTable.Rows.Count == 4 && session.Get<bool>("LoginEnd"), 40);
                // The main window and its main panel are visible again.
                Assert.True(session.Read(form => form.Visible && session.Get<Panel>("PanelMain").Visible));
            }
        }

        [Fact]
        public void ARefusedLoginAfterAReconnectionShowsTheLoginWindow()
        {
            using (ClientSession session = LoggedIn())
            {
                // The new login is forgotten by the server when it starts again.
                session.Do(form => Handler(form, "menueItemProfileBtnUserID_Click"));
                ChangeLoginForm change = session.OpenForm<ChangeLoginForm>();
                Press(session, form =>
                {
                    Field<RadTextBox>(change, "radTextBoxPassword").Text = "Passw0rd!";
                    Field<RadTextBox>(change, "radTextBoxNewLogin").Text = "Trader99";
                    Field<RadTextBox>(change, "radTextBoxConfirmLogin").Text = "Trader99";
                    Field<RadButton>(change, "radButtonSave").PerformClick();
                });
                Assert.Equal("Login changed", Answer(session));
                // After the restart the client logs in again with the changed name, which the
                // server refuses.
                session.RestartServer(() => session.Until(form => session.OpenForm<ReconnectDialog>() != null));
                Assert.Equal("Invalid login name or password", Answer(session));
                // After that refusal the main form is hidden and the login window is shown.
                session.Until(form => !form.Visible && session.Get<LogIn>("login").Visible, 10);
                // The starting name and password still work.
                session.LogIn("Trader01", "Passw0rd!");
                session.Until(form => form.Visible && form.MarketWatchGridTable.Rows.Count == 4);
            }
        }

        [Fact]
        public void TheLanguageButtonTurnsTheWindowArabicAndBack()
        {
            using (ClientSession session = LoggedIn())
            {
                // One handler toggles the language. The first press sets Arabic, right-to-left
                // layout and the translated menu text.
                session.Do(form => Handler(form, "radImageButtonElement1_Click_1"));
                Assert.Equal("Arabic", session.Read(form => form.language));
                Assert.Equal(RightToLeft.Yes, session.Read(form => form.RightToLeft));
                Assert.Equal("عريض", session.Read(form => session.Get<ToolStripMenuItem>("boldToolStripMenuItem").Text));
                // The second press restores left-to-right layout and the English text.
                session.Do(form => Handler(form, "radImageButtonElement1_Click_1"));
                Assert.Equal(RightToLeft.No, session.Read(form => form.RightToLeft));
                Assert.Equal("Bold", session.Read(form => session.Get<ToolStripMenuItem>("boldToolStripMenuItem").Text));
            }
        }

        [Fact]
        public void GridToolsHideShowFitPrintAndExportTheMarketWatch()
        {
            using (ClientSession session = LoggedIn())
            {
                // Looks up the Volume column of the first band each time it is called.
                Func<ClientForm, Infragistics.Win.UltraWinGrid.UltraGridColumn> volume = form => form.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"];
                session.Do(form => Handler(form, "columnChooserToolStripMenuItem1_Click"));
                session.Do(form =>
                {
                    CheckedListBox chooser = session.Get<CheckedListBox>("GridColumnChooser");
                    // The chooser's item index is taken from the column's Index, and unchecking
                    // that item hides the column.
                    chooser.SetItemChecked(volume(form).Index, false);
                });
                Assert.True(session.Read(form => volume(form).Hidden));
                session.Do(form => Handler(form, "showAllColumnsToolStripMenuItem_Click"));
                Assert.False(session.Read(form => volume(form).Hidden));
                // Auto-fit marks the autoFit menu item as checked.
                session.Do(form => Handler(form, "autoFitColumnsToolStripMenuItem_Click"));
                Assert.True(session.Read(form => session.Get<ToolStripMenuItem>("autoFitToolStripMenuItem").Checked));
                // Large and then Bold give the grid's font 12 points and bold.
                session.Do(form => session.Get<ToolStripMenuItem>("largeToolStripMenuItem").PerformClick());
                session.Do(form => session.Get<ToolStripMenuItem>("boldToolStripMenuItem").PerformClick());
                Assert.Equal(12F, session.Read(form => form.MarketWatchGrid.DisplayLayout.Appearance.FontData.SizeInPoints));
                Assert.Equal(Infragistics.Win.DefaultableBoolean.True, session.Read(form => form.MarketWatchGrid.DisplayLayout.Appearance.FontData.Bold));

                // The grid report: its settings window, then the report of the visible columns.
                session.Do(form => form.PrintGrid(form.MarketWatchGrid, form.MarketWatchGridTable, "Market Watch", ""));
                session.Do(form => Field<RadButton>(session.OpenForm<TelerikReportSettings>(), "buttonPreview").PerformClick());
                // The report is read from the private report field of the viewer's document.
                Telerik.Reporting.Report report = session.Read(form => Field<Telerik.Reporting.Report>(session.OpenForm<ReportViewer>().Document, "report"));
                // One row for each of the four symbols.
                Assert.Equal(4, ((DataSet)report.DataSource).Tables[0].Rows.Count);
                // The report gets one detail item for each grid column that is not hidden.
                Assert.Equal(session.Read(form => form.MarketWatchGrid.DisplayLayout.Bands[0].Columns.Cast<Infragistics.Win.UltraWinGrid.UltraGridColumn>().Count(c => !c.Hidden)),
                    Field<Telerik.Reporting.DetailSection>(report, "detail").Items.Count);
                session.Do(form => session.OpenForm<ReportViewer>().Close());

                // Printing opens a preview dialog, so it is posted.
                Press(session, form => Handler(form, "printToolStripMenuItem1_Click"));
                session.Until(form => session.OpenForm<Infragistics.Win.Printing.UltraPrintPreviewDialog>() != null);
                Form preview = session.OpenForm<Infragistics.Win.Printing.UltraPrintPreviewDialog>();
                // The preview counts as ready once a PictureBox appears in its first control.
                session.Until(form => preview.Controls[0].Controls.OfType<PictureBox>().Any());
                session.Do(form => preview.Close());

                // The export is written into the session's folder.
                string file = System.IO.Path.Combine(session.Folder, "mw.xls");
                Press(session, form => Handler(form, "exportToExcelToolStripMenuItem_Click"));
                session.Until(form => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Save As"));
                session.Do(form =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().First(f => f.Text == "Save As");
                    // The file name box is the combo box holding the suggested MarketWatch.xls.
                    // All walks every nested control of the dialog to find it.
                    ComboBox name = All(dialog).OfType<ComboBox>().First(c => c.Text == "MarketWatch.xls");
                    name.Text = file;
                    // Button text is compared without the ampersand of its access key.
                    All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                });
                Assert.Contains("Export To Excel done", Answer(session));
                byte[] head = System.IO.File.ReadAllBytes(file).Take(4).ToArray();
                // The file must start with these four bytes.
                Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, head);
            }
        }

        [Fact]
        public void GridStyleRestylesAGridAndItsNextOpeningKeepsIt()
        {
            using (ClientSession session = LoggedIn())
            {
                // Reads the font size of the sheet's private AccountSheetGrid.
                Func<AccountSheet, float> size = sheet => Field<Infragistics.Win.UltraWinGrid.UltraGrid>(sheet, "AccountSheetGrid").DisplayLayout.Appearance.FontData.SizeInPoints;
                session.Do(form => Handler(form, "accountSheetToolStripMenuItem_Click"));
                AccountSheet first = session.OpenForm<AccountSheet>();
                Press(session, form => Handler(first, "propertiesToolStripMenuItem_Click"));
                // The style window is changed only once it is visible and modal.
                session.Until(form => session.OpenForm<GridStyle>() is Form shown && shown.Visible && shown.Modal);
                session.Do(form =>
                {
                    GridStyle style = session.OpenForm<GridStyle>();
                    // Index 8 of the font size list gives the 14 points checked below.
                    Field<Telerik.WinControls.UI.RadComboBox>(style, "radComboBoxColumnFontSize").SelectedIndex = 8;
                    Field<Telerik.WinControls.UI.RadButton>(style, "radButtonSave").PerformClick();
                    // Saving does not close the window, so it is closed here.
                    style.Close();
                });
                session.Until(form => session.OpenForm<GridStyle>() == null);
                // The open sheet takes the new size at once.
                Assert.Equal(14F, session.Read(form => size(first)));
                session.Do(form => first.Close());
                // A sheet opened again must keep the saved size.
                session.Do(form => Handler(form, "accountSheetToolStripMenuItem_Click"));
                Assert.Equal(14F, session.Read(form => size(session.OpenForm<AccountSheet>())));
            }
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            // Depth-first: each control comes before the controls nested in it.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        [Fact]
        public void FullScreenAndThePanelTogglesChangeTheLayout()
        {
            using (ClientSession session = LoggedIn())
            {
                session.Do(form => Handler(form, "fullScreenToolStripMenuItem_Click"));
                // Full screen sets FullScreen and moves splitContainerCenter directly onto the
                // form.
                Assert.True(session.Read(form => session.Get<bool>("FullScreen") && session.Get<SplitContainer>("splitContainerCenter").Parent == form));
                // The same handler switches back.
                session.Do(form => Handler(form, "fullScreenToolStripMenuItem_Click"));
                Assert.False(session.Read(form => session.Get<bool>("FullScreen")));
                session.Do(form => Handler(form, "marketInfoToolStripMenuItem_Click"));
                // Hiding market info collapses its splitter to 0.
                Assert.Equal(0, session.Read(form => session.Get<SplitContainer>("splitContainerMarketWatch").SplitterDistance));
                session.Do(form => Handler(form, "financialBoardToolStripMenuItem_Click"));
                // Hiding the financial board collapses the center splitter to 0.
                Assert.Equal(0, session.Read(form => session.Get<SplitContainer>("splitContainerCenter").SplitterDistance));
                session.Do(form => Handler(form, "highLightChangedSymbolToolStripMenuItem_Click"));
                // After the toggle, the menu item's check state is compared with MarketWatchState.
                Assert.Equal(!session.Read(form => session.Get<ToolStripMenuItem>("highLightChangedSymbolToolStripMenuItem").Checked), !session.Get<bool>("MarketWatchState"));
                // The log out saves the view, which the next login reads back.
                LogOutAndIn(session, "Trader01", "Passw0rd!");
                // After the market info toggle above, the saved view file records MarketInfo as
                // False.
                Assert.Contains("<MarketInfo>False</MarketInfo>", System.IO.File.ReadAllText(System.IO.Path.Combine(session.Folder, "ViewSettings.xml")));
                session.Until(form => form.Visible && form.MarketWatchGridTable.Rows.Count == 4);
            }
        }

        /// <summary>Runs xdotool for at most a minute; its exit code (0: the window was found).</summary>
        static int Xdotool(string arguments)
        {
            // timeout stops xdotool after 60 seconds, so a window that never shows gives a
            // non-zero exit code instead of a hung test.
            using (System.Diagnostics.Process run = System.Diagnostics.Process.Start("timeout", "60 xdotool " + arguments))
            {
                run.WaitForExit();
                return run.ExitCode;
            }
        }

        /// <summary>Starts the client as a user does, from a copy of its folder.</summary>
        static System.Diagnostics.Process Start(string copy)
        {
            // UseShellExecute must be false for EnvironmentVariables to apply.
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "ClientWindowsApplication.exe") { WorkingDirectory = copy, UseShellExecute = false };
            // Lets mono resolve paths regardless of case and of backslashes.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return System.Diagnostics.Process.Start(start);
        }

        [Fact]
        public void UpdateIsCheckedAtStartAndFromTheMenu()
        {
            // A fresh folder per run holds both the copied client and the update files.
            string updates = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "updates-" + Guid.NewGuid().ToString("N"));
            string copy = System.IO.Path.Combine(updates, "client");
            string bin = System.IO.Path.Combine(ClientSession.Root, "ClientWindowsApplication", "bin", "Debug", "net48");
            foreach (string file in System.IO.Directory.GetFiles(bin, "*", System.IO.SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to bin inside the copy.
                string target = copy + file.Substring(bin.Length);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
                System.IO.File.Copy(file, target);
            }
            string settings = "<UpdateSettings><Version>1.0.0.0</Version><updateLocation>" + updates + "</updateLocation></UpdateSettings>";
            System.IO.File.WriteAllText(System.IO.Path.Combine(copy, "xml", "UpdateSettings.xml"), settings);
            System.IO.File.WriteAllText(System.IO.Path.Combine(updates, "setup.sh"), "");
            // latest.txt holds the offered version and then the setup file's name, one per line.
            Action<string> latest = version => System.IO.File.WriteAllText(System.IO.Path.Combine(updates, "latest.txt"), version + "\nsetup.sh\n");
            // This process's client reads its settings from the runner's own start folder.
            string own = System.IO.Path.Combine(Application.StartupPath, "xml", "UpdateSettings.xml");
            try
            {
                // A newer build is offered at the start: declined, the client goes on to its login.
                latest("1.0.1.0");
                using (System.Diagnostics.Process client = Start(copy))
                {
                    // Escape on the Update window declines it. An exit code of 0 means the window
                    // was found.
                    Assert.Equal(0, Xdotool("search --sync --onlyvisible --name ^Update$ windowfocus key Escape"));
                    Assert.Equal(0, Xdotool("search --sync --onlyvisible --name \"^Log In$\""));
                    Assert.False(client.HasExited);
                    // Killed and awaited before the next start, which uses the same folder.
                    client.Kill();
                    client.WaitForExit();
                }
                // A newer minor version is required: declined, the client ends.
                latest("1.1.0.0");
                using (System.Diagnostics.Process client = Start(copy))
                {
                    Assert.Equal(0, Xdotool("search --sync --onlyvisible --name ^Update$ windowfocus key Escape"));
                    // The client must end by itself within 30 seconds.
                    Assert.True(client.WaitForExit(30000));
                }
                // The same version as installed, so the menu check finds nothing.
                latest("1.0.0.0");
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(own));
                System.IO.File.WriteAllText(own, settings);
                using (ClientSession session = LoggedIn())
                {
                    // A copy of the settings also goes into the session's folder.
                    System.IO.File.WriteAllText(System.IO.Path.Combine(session.Folder, "UpdateSettings.xml"), settings);
                    Press(session, form => Handler(form, "checkForUpdateToolStripMenuItem_Click"));
                    Assert.Equal("No Update Founds", Answer(session));
                }
            }
            finally
            {
                // Removes the runner's settings file and the whole update folder, even when an
                // assertion fails.
                System.IO.File.Delete(own);
                System.IO.Directory.Delete(updates, true);
            }
        }

        [Fact]
        public void SessionTimersFollowTheMarketAndInputReactivates()
        {
            using (ClientSession session = LoggedIn())
            {
                // 30 minutes, in seconds.
                Assert.Equal(30 * 60, session.Get<int>("SessionExpiredTime"));
                // The counter must reach 2 while no input arrives.
                session.Until(form => form.SessionExpiredCounter >= 2, 10);
                // A real pointer move over the window's handle counts as input, and the counter
                // must drop below 2 again.
                System.Diagnostics.Process.Start("xdotool", "mousemove --window " + session.Read(form => form.Handle.ToInt64()) + " 200 200").WaitForExit();
                session.Until(form => form.SessionExpiredCounter < 2, 10);
            }
        }
    }
}
