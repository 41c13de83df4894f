using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using fensaren.Integration.DTO.ArchiveService.ObjectContainers;
using fensaren.Integration.DTO.ArchiveService.Objects;
using fensaren.Integration.DTO.ImportStatus;
using fensaren.Integration.DTO.Notes;
using InterfaceSettings = fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.Settings;
using Xunit;

namespace Backend.Tests
{
    public class DtoTests
    {
        [Fact]
        public void NotePlainTextKeepsParagraphsAndDropsScripts()
        {
            // Tags are stripped, the p element starts a new line, entities are decoded, and script
            // text and comments are dropped.
            var note = new Note { Contents = "<div>Room <b>101</b><p>late&amp;noisy</p><script>alert(1)</script><!-- hidden --></div>" };

            Assert.Equal("Room 101\r\nlate&noisy", note.ContentPlainText);
            // Unset Contents gives an empty string, not null.
            Assert.Equal("", new Note().ContentPlainText);
        }

        [Fact]
        public void CopiedLocationLiesUnderTheConfiguredCargobay()
        {
            var hotel = new HotelInfoItem { CargoBayEntry = "chain", CargoBaySubEntry = "hotel" };

            // The path is the configured cargobay root, then entry, sub-entry, Data\Copied as one
            // segment, and the date as yyyyMMdd: 2026-01-31 gives 20260131.
            Assert.Equal(Path.Combine("/data/cargobay", "chain", "hotel", @"Data\Copied", "20260131"),
                hotel.GetCopiedLocationForDate(new DateTime(2026, 1, 31)));
        }

        [Fact]
        public void HotelAdapterNamesTravelAsText()
        {
            // The three names must survive a DataContractSerializer round trip unchanged.
            var hotel = new HotelInfoItem { HotelAdapters = { new HotelAdapterItem { PropertyName = "Harbour", AdapterName = "OPERA", CategoryName = "Revenue" } } };
            var serializer = new DataContractSerializer(typeof(HotelInfoItem));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, hotel);
            stream.Position = 0;

            var adapter = ((HotelInfoItem)serializer.ReadObject(stream)).HotelAdapters.Single();
            Assert.Equal(new[] { "Harbour", "OPERA", "Revenue" }, new[] { adapter.PropertyName, adapter.AdapterName, adapter.CategoryName });
        }

        [Fact]
        public void RequestInfosCompareByHotelAndRequestProperties()
        {
            var first = new AgentRequestInfo { FileGroupId = 2, RequestPageId = "p", HotelInfo = { HotelId = 7, DatabaseId = 3 } };
            var same = new AgentRequestInfo { FileGroupId = 2, RequestPageId = "p", HotelInfo = { HotelId = 7, DatabaseId = 3 } };
            var otherHotel = new AgentRequestInfo { FileGroupId = 2, RequestPageId = "p", HotelInfo = { HotelId = 8, DatabaseId = 3 } };
            var otherGroup = new AgentRequestInfo { FileGroupId = 5, RequestPageId = "p", HotelInfo = { HotelId = 7, DatabaseId = 3 } };

            Assert.True(first.CompareByProp(same));
            Assert.False(first.CompareByProp(otherHotel));
            Assert.False(first.CompareByProp(otherGroup));
            // A new instance is already initialized, and each instance gets its own SessionKey, so
            // CompareByProp cannot rely on it.
            Assert.True(first.IsSessionInitialized);
            Assert.NotEqual(first.SessionKey, same.SessionKey);
            Assert.False(first.IsSent);
        }

        [Fact]
        public void TimesOfTheAfternoonKeepTheirHour()
        {
            // An afternoon hour shows whether the format uses 24 hours: 15, not 03.
            var afternoon = new DateTime(2026, 1, 31, 15, 30, 5);

            Assert.Equal("2026-01-31 15:30", new ImportStatusMissing { StatusTTL = afternoon }.StatusTTLString);
            // NewFileNameFormat gives yyyyMMddHHmmss: 20260131153005.
            Assert.Equal("20260131153005", afternoon.ToString(fensaren.Integration.DTO.Common.NewFileNameFormat));
        }

        [Fact]
        public void InterfaceSettingsReadFromXmlBuildTheFullName()
        {
            const string xml = "<settings><interfaces>"
                + "<interface sourceSystem=\"OPERA\" name=\"Revenue\" version=\"7\" importOTB=\"true\"><description>Daily revenue</description></interface>"
                + "<interface sourceSystem=\"FIDELIO\" name=\"Stats\" version=\"1200\" />"
                + "</interfaces></settings>";

            var settings = (InterfaceSettings)new XmlSerializer(typeof(InterfaceSettings)).Deserialize(new StringReader(xml));

            // The version is padded to at least three digits: 7 gives V007, while 1200 stays
            // V1200.
            Assert.Equal(new[] { "OPERA_Revenue_V007", "FIDELIO_Stats_V1200" }, settings.Interfaces.Select(i => i.FullInterfaceName).ToArray());
            Assert.Equal("Daily revenue", settings.Interfaces[0].Description);
            Assert.True(settings.Interfaces[0].ImportOTB);
            // An importOTB attribute absent from the XML stays null, not false.
            Assert.Null(settings.Interfaces[1].ImportOTB);
        }
    }
}
