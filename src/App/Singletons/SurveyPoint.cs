/*
 * Holds one surveyed point: its 3D location, a numeric point number, type text, a label, a group,
 * an owner and an optional MEP system, plus lists of vertices and connected hanger points.
 * Easting, Northing and Elevation read X, Y and Z of the location. The conversion properties treat
 * those coordinates as inches, dividing by 12 for feet and multiplying by 0.0254 for metres.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using DRADATOR;
namespace App.Singletons
{
    public sealed class SurveyPoint : IHangerPoint
    {
        /// <summary>
        /// Backing store for Location. Easting, Northing, Elevation and every unit conversion read
        /// from it, so changing it changes all of them.
        /// </summary>
        private Point3d location;
        private double pointNumber;
        private string type;
        public List<Point3d> Vertices;
        public List<HangerPoint> Connections;
        private string label;
        private int group;
        private int state;
        private PatternKind owner;
        /// <summary>
        /// Public field with no accessor, false until set.
        /// </summary>
        public bool IsFlagged;
        private MEPsystem mepSystem;
        /// <summary>
        /// Starts Label as an empty string and both lists empty, so callers can add to Vertices and
        /// Connections without null checks.
        /// </summary>
        public SurveyPoint(int group, PatternKind owner)
        {
            this.group = group;
            this.owner = owner;
            label = "";
            Vertices = new List<Point3d>();
            Connections = new List<HangerPoint>();
        }
        /// <summary>
        /// Group is 0 here and label is not assigned, so Label returns null for points built this
        /// way, unlike the empty string set by the other constructor.
        /// </summary>
        public SurveyPoint(PatternKind owner)
        {
            group = 0;
            this.owner = owner;
            Vertices = new List<Point3d>();
            Connections = new List<HangerPoint>();
        }
        public Point3d Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }
        public double PointNumber
        {
            get
            {
                return pointNumber;
            }
            set
            {
                pointNumber = value;
            }
        }
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        public double Easting
        {
            get
            {
                return location.X;
            }
        }
        public double Northing
        {
            get
            {
                return location.Y;
            }
        }
        public double Elevation
        {
            get
            {
                return location.Z;
            }
        }
        /// <summary>
        /// Dividing by 12 converts inches to feet: an easting of 120 gives 10.0. The northing and
        /// elevation versions below work the same way.
        /// </summary>
        public double EastingToDecimalFeet
        {
            get
            {
                return Easting / 12;
            }
        }
        public double NorthingToDecimalFeet
        {
            get
            {
                return Northing / 12;
            }
        }
        public double ElevationToDecimalFeet
        {
            get
            {
                return Elevation / 12;
            }
        }
        /// <summary>
        /// One inch is 0.0254 m, so an easting of 120 gives 3.048. The northing and elevation
        /// versions below apply the same factor.
        /// </summary>
        public double EastingToDecimalMeters
        {
            get
            {
                return Easting * 0.0254;
            }
        }
        public double NorthingToDecimalMeters
        {
            get
            {
                return Northing * 0.0254;
            }
        }
        public double ElevationToMeters
        {
            get
            {
                return Elevation * 0.0254;
            }
        }
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }
        public int Group
        {
            get
            {
                return group;
            }
            set
            {
                group = value;
            }
        }
        /// <summary>
        /// Only code inside this class can change State. Other code can read it but not set it.
        /// </summary>
        public int State
        {
            get
            {
                return state;
            }
            private set
            {
                state = value;
            }
        }
        public PatternKind Owner
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }
        public MEPsystem MepSys
        {
            get
            {
                return mepSystem;
            }
            set
            {
                mepSystem = value;
            }
        }
    }
}
