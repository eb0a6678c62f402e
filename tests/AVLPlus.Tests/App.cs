using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AVL_Plus;
using Xunit;

namespace AVLPlus.Tests
{
    /// <summary>Logs in through a real frmMain, calls the windows' private handlers, reads the files they write.</summary>
    static class App
    {
        /// <summary>A new frmMain logged in as the user; <paramref name="choose"/> answers the fleet choice.</summary>
        public static frmMain Login(StandInService service, string user, string pass, Action<frmFleetSelect> choose = null)
        {
            frmMain main = null;
            Ui.When<frmLogin>(f =>
            {
                f.txtURL.Text = service.Url;
                f.txtUser.Text = user;
                f.txtPassword.Text = pass;
                f.DialogResult = DialogResult.OK;
            });
            if (choose != null) Ui.When<frmFleetSelect>(f => { choose(f); f.DialogResult = DialogResult.OK; });
            Ui.Run(() => { main = new frmMain(); main.Show(); });
            return main;
        }

        /// <summary>Calls a private method (an event handler takes null, EventArgs.Empty).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        public static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Runs Program.Main (the program as started) on the windows' thread, after closing forms left by other tests.</summary>
        public static void RunProgram()
        {
            Ui.Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
                typeof(frmMain).Assembly.GetType("AVL_Plus.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            });
        }

        /// <summary>The program's temporary store in the current folder ({process}{pid}.tmp).</summary>
        public static string TempStore()
        {
            var p = System.Diagnostics.Process.GetCurrentProcess();
            return Path.GetFullPath(p.ProcessName + p.Id + ".tmp");
        }

        /// <summary>The cells' texts of a PDF file (shown strings of its pages), joined with "|". Asserts it is one real PDF first.</summary>
        public static string Pdf(string file)
        {
            string text = File.ReadAllText(file, Encoding.ASCII);
            Assert.StartsWith("%PDF", text);
            Assert.Single(Regex.Matches(text, "%%EOF").Cast<Match>());
            Assert.True(new FileInfo(file).Length > 1000);
            var reader = new iTextSharp.text.pdf.PdfReader(file);
            var cells = Enumerable.Range(1, reader.NumberOfPages).SelectMany(p =>
                Regex.Matches(Encoding.GetEncoding(1252).GetString(reader.GetPageContent(p)), @"^\((.*)\)Tj$", RegexOptions.Multiline)
                .Cast<Match>().Select(m => m.Groups[1].Value)).ToArray();
            reader.Close();
            return string.Join("|", cells);
        }
    }
}
