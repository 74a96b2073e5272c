using System.IO;
using UnInstCleanup;
using Xunit;

namespace Tests
{
    public class ClassInitTests
    {
        [Fact]
        public void IniWritesReadsAndWalksRepeatedEntries()
        {
            var tInit = new ClassInit(false, "utf-8");
            tInit.EntryAddString("File", "a.png");
            tInit.EntryAddString("File", "b.png");
            tInit.EntryAddInt("Count", 2);
            tInit.EntryAddBool("Flag", true);
            tInit.EntryAddFloat("Zoom", 1.5f);
            tInit.EntryAddString("Command", "\"a b.exe\" -x");
            string sFile = Path.Combine(Ui.Home, "classinit.ini");
            Assert.True(tInit.SaveToFile(sFile, false));
            Assert.Contains("File=\"a.png\"", File.ReadAllText(sFile));

            var tRead = new ClassInit(false, "utf-8");
            Assert.True(tRead.LoadFromFile(sFile, false));
            Assert.Equal("a.png", tRead.EntryGetString("File", ""));
            Assert.Equal("b.png", tRead.EntryGetNextString("File"));
            // Past the last match the walk answers "" and stays where it was.
            Assert.Equal("", tRead.EntryGetNextString("File"));
            Assert.Equal("", tRead.EntryGetNextString("File"));
            Assert.Equal(2, tRead.EntryGetInt("Count", 0));
            Assert.True(tRead.EntryGetBool("Flag", false));
            Assert.Equal(1.5f, tRead.EntryGetFloat("Zoom", 0f));
            Assert.True(tRead.EntrySetInt("Count", 3));
            Assert.False(tRead.EntrySetInt("Missing", 3));
            Assert.Equal(3, tRead.EntryGetInt("Count", 0));
            // a value may hold quotes, such as a quoted command line
            Assert.Equal("\"a b.exe\" -x", tRead.EntryGetString("Command", ""));
            Assert.True(tRead.EntrySetString("Command", "\"c.exe\"", false));
            Assert.Equal("\"c.exe\"", tRead.EntryGetString("Command", ""));
            Assert.DoesNotContain("-x", tRead.SaveToString());
        }

        [Fact]
        public void TypedGettersFallBackOrReadZero()
        {
            var tInit = new ClassInit(false, "utf-8");
            tInit.LoadFromString("Text=\"abc\"\r\nEmpty=\"\"\r\nTwo=\"2\"\r\n");
            Assert.Equal(7, tInit.EntryGetInt("Missing", 7));
            Assert.Equal(0, tInit.EntryGetInt("Text", 7));
            Assert.Equal(2.5f, tInit.EntryGetFloat("Text", 2.5f));
            Assert.Equal("def", tInit.EntryGetString("Empty", "def"));
            Assert.Equal("", tInit.EntryGetStringEmptyAllowed("Empty", "def"));
            Assert.False(tInit.EntryGetBool("Two", true));
            Assert.True(tInit.EntryGetBool("Missing", true));
        }

        [Fact]
        public void XmlKeepsRootAndSubEntries()
        {
            var tInit = new ClassInit(true, "utf-8");
            tInit.SetFileType("Settings");
            tInit.SubEntryBegin("Window");
            tInit.EntryAddInt("Left", 10);
            tInit.SubEntryEnd("Window");
            string sXml = tInit.SaveToString();
            Assert.StartsWith(ClassInit.CINIT_XMLHEAD, sXml);
            Assert.Contains("<Settings>", sXml);

            var tRead = new ClassInit(true, "utf-8");
            Assert.True(tRead.LoadFromString(sXml));
            Assert.Equal("Settings", tRead.GetFileType());
            Assert.Equal(10, tRead.SubEntryGetInt("Window", "Left"));
            Assert.Equal(10, tRead.EntryGetInt("Left", 0));
        }
    }
}
