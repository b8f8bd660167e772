using System;
using System.IO;
using Xunit;

namespace ZENVOVIK.Tests
{
    /// <summary>
    /// Form1 with Load raised, in a folder without mac.htp. FormClosing is not raised, so the
    /// refusal's Close does not reach Environment.Exit.
    /// </summary>
    public class LicenceTests : FormTest
    {
        public LicenceTests() : base(raiseLoad: true)
        {
        }

        [Fact]
        public void WithoutMacFileTheWarningIsShownTheErrorLoggedAndTheFormClosed()
        {
            Assert.Equal(new[] { "Error" }, Dialogs);
            string log = Path.Combine(Folder, "log", DateTime.Now.ToString("dd-M-yyyy") + ".log");
            Assert.Equal("Error: Mac file open error", File.ReadAllText(log));
            Assert.True(Form.IsDisposed);
        }
    }
}
