/*
 * Holds the shop's contact and business details and reads them from XML text whose root element is
 * wineapp. XmlSerializer builds the object through the parameterless constructor, which fills
 * every field with defaults. It then overwrites only the elements present in the text, so any
 * element missing from the XML keeps its default value.
 */
using System.IO;
using System.Xml.Serialization;

namespace WineApp
{
    [XmlRootAttribute("wineapp")]
    public class AboutConfig
    {
        /// <summary>
        /// Parses a whole XML document held in a string. Malformed text or a different root element
        /// makes XmlSerializer throw InvalidOperationException, and this method does not catch it.
        /// </summary>
        public static AboutConfig Deserialize(string text)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(AboutConfig));
            // The using block disposes the reader after the result is returned.
            using (TextReader reader = new StringReader(text))
            {
                return (AboutConfig)serializer.Deserialize(reader);
            }
        }

        [XmlElement("business_name")]
        public string business_name { get; set; }

        [XmlElement("address")]
        public string address { get; set; }

        [XmlElement("description")]
        public string description { get; set; }

        /// <summary>
        /// Serialized as an opening_hours element that wraps one OpeningHours element per listed
        /// day; a day with no element gets no entry.
        /// </summary>
        [XmlArray("opening_hours")]
        [XmlArrayItem("OpeningHours")]
        public OpeningHours[] opening_hours { get; set; }

        [XmlElement("email")]
        public string email { get; set; }

        [XmlElement("phone")]
        public string phone { get; set; }
		
        [XmlElement("website")]
        public string website { get; set; }

        [XmlElement("facebook")]
        public string facebook { get; set; }
		
        [XmlElement("reviews")]
        public string reviews { get; set; }

        /// <summary>
        /// Read with XmlSerializer's culture-invariant number format, so coordinates in the XML
        /// must use a dot as the decimal separator, or deserialization fails.
        /// </summary>
        [XmlElement("Lat")]
        public double Lat { get; set; }

        [XmlElement("Long")]
        public double Long { get; set; }

        [XmlElement("youtube")]
        public string youtube { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances.
        /// </summary>
        public AboutConfig()
        {
            business_name = "Voorbeeld Wijnhandel";
            address = "Voorbeeldstraat 1, 1234 AB Voorbeeldstad, Nederland";
            description = "De mooiste Franse wijnen 7e generatie wijnkopers Officieel hofleverancier Uitstekende persoonlijke service Levering binnen 24 uur 300.000 flessen op voorraad U kunt per fles bestellen";
            // The default list covers Monday through Friday only, so weekend days have no entry.
            opening_hours = new OpeningHours[] {
                new OpeningHours {day="Maandag", hours="8:00 - 18:00"},
                new OpeningHours {day="Dinsdag", hours="8:00 - 18:00"},
                new OpeningHours {day="Woensdag", hours="8:00 - 18:00"},
                new OpeningHours {day="Donderdag", hours="8:00 - 18:00"},
                new OpeningHours {day="Vrijdag", hours="8:00 - 18:00"}
            };
            email = "klantenservice@wijnhandel.example";
            phone = "012 345 67 89";
            website = "http://www.wijnhandel.example";
            facebook = "https://www.facebook.com/voorbeeldwijnhandel";
            reviews = "https://beoordelingen.feedbackcompany.nl/NL-NL/Voorbeeld-Wijnhandel.html";
            Lat = 51.842312;
            Long = 5.869431;
            youtube = "YOUR_YOUTUBE_PLAYLIST_ID";
        }
    }
}
