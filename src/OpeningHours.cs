/*
 * One day's opening times as free text, read from and written to the day and hours XML elements.
 */
using System.Xml.Serialization;

namespace WineApp
{
    public class OpeningHours
    {
        [XmlElementAttribute("day")]
        public string day { get; set; }

        [XmlElementAttribute("hours")]
        public string hours { get; set; }
    }
}
