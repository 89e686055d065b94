/*
 * Holds per-document working state for one layout session: lists of hanger points, control points
 * and MEP systems, a spacing mode, workflow flags, a stage number and a set of descriptive text
 * fields. The constructor binds the state to one AutoCAD document and sets a known start: empty
 * lists, empty strings in every text field, Standard spacing, stage 1 and all status flags false.
 * The properties are plain getters and setters with no validation and no change notification, so
 * callers must set IsModified themselves.
 */
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.ApplicationServices;

namespace App.Singletons
{
    public sealed class ProjectContext
    {
        public List<HangerPoint> Elements;

        public List<ControlPoint> Sections;

        public Document Document;

        public List<DRADATOR.MEPsystem> Systems;

        public SpacingMode RunMode;

        public bool IsReady;

        public bool IsSaved;

        public bool IsLoaded;

        public bool IsModified;

        private int stage;

        public string defaultName;

        private bool isLocked;

        private string zone;

        private string level;

        private string material;

        private string size;

        private string schedule;

        private string location;

        private string reference;

        private string comment;

        /// <summary>
        /// The culture is captured from the current thread when the instance is created, so later
        /// culture changes on that thread are not picked up.
        /// </summary>
        public CultureInfo culture = CultureInfo.CurrentCulture;

        /// <summary>
        /// Field initializers like this one run before the constructor body, so this resource
        /// lookup happens on every construction.
        /// </summary>
        private string resourceName = ResourceLoader.GetString(26892);

        private DRADATOR.AutoMapItemCollection autoMapItems = new DRADATOR.AutoMapItemCollection();

        public ProjectContext(Document document)
        {
            Document = document;
            Elements = new List<HangerPoint>();
            Sections = new List<ControlPoint>();
            Systems = new List<DRADATOR.MEPsystem>();
            // Text fields start as empty strings rather than null. Readers can compare or
            // concatenate them without null checks until a caller assigns null through a setter.
            comment = "";
            reference = "";
            zone = "";
            level = "";
            material = "";
            size = "";
            schedule = "";
            location = "";
            IsReady = false;
            RunMode = SpacingMode.Standard;
            // Stage numbering starts at 1, not 0.
            stage = 1;
            defaultName = ResourceLoader.GetString(2350);
            IsLoaded = false;
            IsSaved = false;
            IsModified = false;
        }

        public int Stage
        {
            get { return stage; }
            set { stage = value; }
        }

        public bool IsLocked
        {
            get { return isLocked; }
            set { isLocked = value; }
        }

        public string Zone
        {
            get { return zone; }
            set { zone = value; }
        }

        public string Level
        {
            get { return level; }
            set { level = value; }
        }

        public string Material
        {
            get { return material; }
            set { material = value; }
        }

        public string Size
        {
            get { return size; }
            set { size = value; }
        }

        public string Schedule
        {
            get { return schedule; }
            set { schedule = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
    }
}
