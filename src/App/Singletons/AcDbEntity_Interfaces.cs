/*
 * IHangerPoint and IControlPoint describe the same point shape: a settable model-space location, a
 * numeric point number, a type string and read-only coordinate views in three unit systems.
 * HangerPoint and ControlPoint implement them. Those classes read Easting, Northing and Elevation
 * straight from Location and treat them as inches. They divide by 12 for feet and multiply by
 * 0.0254 for meters.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.ApplicationServices;
using System.Windows.Forms;

namespace App.Singletons
{
    internal interface IHangerPoint
    {
        Autodesk.AutoCAD.Geometry.Point3d Location { get; set; }

        double PointNumber { get; set; }

        string Type { get; set; }
        /// <summary>
        /// Only the hanger contract carries an MEP system value, so code written against
        /// IControlPoint cannot reach one even though ControlPoint keeps a private mepSystem field.
        /// </summary>
        DRADATOR.MEPsystem MepSys
        {
            get; set;
        }
        double Easting { get; }

        double Northing { get; }

        double Elevation { get; }

        /// <summary>
        /// These getters are derived from Easting, Northing and Elevation, so they change whenever
        /// Location changes and have no storage of their own.
        /// </summary>
        double EastingToDecimalFeet { get; }

        double NorthingToDecimalFeet { get; }

        double ElevationToDecimalFeet { get; }

        double EastingToDecimalMeters { get; }

        double NorthingToDecimalMeters { get; }

        double ElevationToMeters { get; }
    }

    internal interface IControlPoint
    {
        Autodesk.AutoCAD.Geometry.Point3d Location { get; set; }

        double PointNumber { get; set; }

        string Type { get; set; }

        double Easting { get; }

        double Northing { get; }

        double Elevation { get; }

        double EastingToDecimalFeet { get; }

        double NorthingToDecimalFeet { get; }

        double ElevationToDecimalFeet { get; }

        double EastingToDecimalMeters { get; }

        double NorthingToDecimalMeters { get; }

        double ElevationToMeters { get; }
    }
}
