/*
 * Holds one hanger specification as a mutable record: a point table for its shape, numeric
 * placement and angle settings, a visibility flag and two strings fetched through
 * ResourceLoader.czs. The constructor sets the starting values. Every property reads or writes its
 * backing field directly with no checks, so any value is stored as given, including negative or
 * NaN numbers and null strings.
 */
namespace App.Singletons {
    public class HangerSpec {
        /// <summary>
        /// The constructor never assigns Shape, so it keeps its default value until a caller sets
        /// it.
        /// </summary>
        public PointTable Shape;

        private double m_offset;
        private double m_scale;
        private bool m_isVisible;
        private double m_startAngle;
        private double m_endAngle;
        private double m_weight;
        private double m_rotation;
        private string m_description;
        private string m_category;

        public HangerSpec() {
            m_startAngle = 0d;
            m_rotation = 0d;
            m_endAngle = 0d;
            m_isVisible = false;
            // Scale starts at 2 rather than 1. Weight is never set here, so it keeps the default
            // 0.
            m_scale = 2d;
            Offset = 0d;
            // Both strings are looked up when each instance is built, so every new spec gets
            // whatever ResourceLoader.czs returns at that moment.
            Description = ResourceLoader.czs(90996);
            Category = ResourceLoader.czs(7163);
        }

        public double Offset {
            get { return m_offset; }
            set { m_offset = value; }
        }

        public double Scale {
            get { return m_scale; }
            set { m_scale = value; }
        }

        public bool IsVisible {
            get { return m_isVisible; }
            set { m_isVisible = value; }
        }

        public double StartAngle {
            get { return m_startAngle; }
            set { m_startAngle = value; }
        }

        public double EndAngle {
            get { return m_endAngle; }
            set { m_endAngle = value; }
        }

        public double Weight {
            get { return m_weight; }
            set { m_weight = value; }
        }

        public double Rotation {
            get { return m_rotation; }
            set { m_rotation = value; }
        }

        public string Description {
            get { return m_description; }
            set { m_description = value; }
        }

        public string Category {
            get { return m_category; }
            set { m_category = value; }
        }
    }
}
