/*
 * Tests the program by running its entry point with console input standing in for typed answers,
 * then checking its printed messages. The first test seeds three vendor rows directly through
 * PMContext and reads the table back after the run; the second checks what a failed connection
 * prints.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ProductionMap.Context;
using Xunit;

namespace RepalceInterfaceXML.Tests
{
    public class ProgramTests
    {
        private static string Run(string password)
        {
            var output = new StringWriter();
            // Feeds four lines: localhost, pm, pm, then the password under test. The seeded
            // connection string uses the same values, so only the password differs between the two
            // tests.
            Console.SetIn(new StringReader("localhost\npm\npm\n" + password + "\n"));
            Console.SetOut(output);
            typeof(PMContext).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        [Fact]
        public void RewritesEveryVendorsXml()
        {
            string connstr = "Data Source=localhost;Initial Catalog=pm;User ID=pm;Password=pm";
            using (var ctx = new PMContext(connstr))
            {
                // Clearing the table first lets the fixed Ids 1 to 3 be inserted again on each
                // run.
                ctx.VendorTypes.ExecuteDelete();
                ctx.VendorTypes.AddRange(
                    new VendorType { Id = 1, VendorName = "good", XmlInterface = "<?xml version=\"1.0\"?><If><Port /></If>" },
                    new VendorType { Id = 2, VendorName = "none" },
                    new VendorType { Id = 3, VendorName = "bad", XmlInterface = "<If>" });
                ctx.SaveChanges();
            }

            string output = Run("pm");

            Assert.Contains("VendorType 'good' has been successfully replaced.", output);
            Assert.Contains("VendorType 'none' has been successfully replaced.", output);
            Assert.Contains("while XML data of VendorType 'bad' has replaced.", output);
            Assert.Contains("Changes: 2", output);
            using (var ctx = new PMContext(connstr))
            {
                var saved = ctx.VendorTypes.OrderBy(v => v.Id).Select(v => v.XmlInterface);
                // Row 1 comes back reformatted without its declaration, row 2 stays null, and row
                // 3, which does not parse, keeps its text unchanged.
                Assert.Equal(new[] { "<If>\n  <Port />\n</If>", null, "<If>" }, saved);
            }
        }

        [Fact]
        public void WrongPasswordReportsTheConnection()
        {
            // Run must return normally here, so a refused connection is expected to be printed
            // rather than thrown.
            Assert.Contains("while trying to connect the Database.", Run("wrong"));
        }
    }
}
