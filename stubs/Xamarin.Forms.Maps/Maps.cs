// Stand-in for Xamarin.Forms.Maps, which NuGet does not serve here: only the members that
// src/Pages/Locatie uses. Map keeps its pins and the region it was last moved to; drawing it is a
// renderer's part and is not rebuilt.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.Maps
{
    public class Map : View
    {
        public IList<Pin> Pins { get; } = new List<Pin>();

        public MapSpan Region { get; private set; }

        public bool IsShowingUser { get; set; }

        public MapType MapType { get; set; }

        public void MoveToRegion(MapSpan mapSpan)
        {
            Region = mapSpan;
        }
    }

    public class Pin
    {
        public PinType Type { get; set; }

        public Position Position { get; set; }

        public string Label { get; set; }

        public string Address { get; set; }
    }

    public enum PinType
    {
        Place
    }

    public enum MapType
    {
        Street
    }

    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public struct Distance
    {
        public double Meters { get; private set; }

        public static Distance FromMeters(double meters)
        {
            return new Distance { Meters = meters };
        }
    }

    public class MapSpan
    {
        // Metres along one degree of a great circle on a sphere of the Earth's mean radius.
        const double MetersPerDegree = 6371000 * Math.PI / 180;

        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = latitudeDegrees;
            LongitudeDegrees = longitudeDegrees;
        }

        public Position Center { get; }

        public double LatitudeDegrees { get; }

        public double LongitudeDegrees { get; }

        /// <summary>
        /// The span covers the radius on each side of the centre; a degree of longitude shrinks
        /// with the cosine of the latitude.
        /// </summary>
        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            double latitudeDegrees = 2 * radius.Meters / MetersPerDegree;
            double longitudeDegrees = latitudeDegrees / Math.Cos(center.Latitude * Math.PI / 180);
            return new MapSpan(center, latitudeDegrees, longitudeDegrees);
        }
    }

    public class Geocoder
    {
    }
}
