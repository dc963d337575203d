/*
 * Checks that the Zestawienia section is read from XML, both indented and on one line. It also
 * checks that elements after the section's end are ignored.
 */
using System.IO;
using System.Xml;
using AKT3.Classes.Configuration.Repertorium;
using Xunit;

public class ZestawieniaTests
{
    private static Zestawienia Czytaj(string xml)
    {
        // ReadToFollowing places the reader on the section's start element. The cast is needed
        // because ReadConfiguration returns ConfigurationBase.
        XmlTextReader reader = new XmlTextReader(new StringReader(xml));
        reader.ReadToFollowing("Zestawienia");
        return (Zestawienia)new Zestawienia().ReadConfiguration(reader);
    }

    [Fact]
    public void ReadConfiguration()
    {
        // KrotkaTrescPCC here stands after the section's end tag, so it is not read and is
        // expected to keep its value true.
        Zestawienia ustawienia = Czytaj("<Ustawienia>\n  <Zestawienia>\n    <KrotkaTrescSD>False</KrotkaTrescSD>\n"
            + "    <IdPamietanySad>42</IdPamietanySad>\n    <FolderPlikowXls>/tmp/xls</FolderPlikowXls>\n"
            + "    <SzablonZestOsXls>os.xls</SzablonZestOsXls>\n  </Zestawienia>\n"
            + "  <KrotkaTrescPCC>False</KrotkaTrescPCC>\n</Ustawienia>");

        Assert.False(ustawienia.KrotkaTrescSD);
        Assert.Equal(42, ustawienia.IdPamietanySad);
        Assert.Equal("/tmp/xls", ustawienia.FolderPlikowXls);
        Assert.Equal("os.xls", ustawienia.SzablonZestOsXls);
        Assert.True(ustawienia.KrotkaTrescPCC);
        // A template missing from the XML is expected to stay an empty string.
        Assert.Equal("", ustawienia.SzablonZestSdXls);
        Assert.Contains("Folder zestawień xls: /tmp/xls", ustawienia.ToString());
    }

    [Fact]
    public void ReadConfigurationOnOneLine()
    {
        // With no whitespace between elements, each value still has to be read.
        Zestawienia ustawienia = Czytaj("<Zestawienia><KrotkaTrescSD>False</KrotkaTrescSD><KrotkaTrescPCC>False</KrotkaTrescPCC></Zestawienia>");

        Assert.False(ustawienia.KrotkaTrescSD);
        Assert.False(ustawienia.KrotkaTrescPCC);
    }
}
