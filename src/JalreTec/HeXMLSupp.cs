/*
 * Builds a LandXML-style point file from a template: writeXML finds BaseHeXML.xml next to the
 * running assembly or one folder up, copies it to the target name, then edits the copy in place.
 * It keeps one units element chosen by UOM and appends one CgPoint per PointRec via
 * convertPrecToXel. Unless the section is to be removed, it also appends one Point/PointCode entry
 * per record via createPointCodeEl. Success returns fname; every handled failure returns text
 * starting with "Error:", so callers must check that prefix.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using System.Reflection;

namespace JalreTec
{
    public class HeXMLSupp
    {
        /// <summary>
        /// One point to export; writeXML and its helpers read Pointstring, Description, PType, Role
        /// and X, Y, Z.
        /// </summary>
        public struct PointRec
        {
            public string Pointstring;
            public string Description;
            public string PType;
            public string Layer;
            public string Role;
            public Guid LayerId;
            public double X;
            public double Y;
            public double Z;
            public List<string> AttribNames;
            public List<string> AttribVals;
        }

        //Function: Write XML with given name and points of this XML
        public static string writeXML(string fname, List<PointRec> PointList, bool removeHeXMLSec, int UOM)
        {
            // The template is looked up beside the executing assembly's file, not the current
            // working directory.
            FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().Location);
            string basePath = fi.Directory.FullName;
            FileInfo baseXML = new FileInfo(basePath + "\\BaseHeXML.xml");

            if (!baseXML.Exists)
            {
                // Second try: the parent of the assembly folder, with a trailing backslash added
                // before the file name.
                basePath = System.IO.Directory.GetParent(basePath).ToString();
                if (!basePath.EndsWith("\\")) 
                    basePath += "\\";
                baseXML = new FileInfo(basePath + "BaseHeXML.xml");
                if (!baseXML.Exists)
                    return "Error: Could not locate base XML template, please report this to support for assistance.";
            }

            FileInfo xmlOut;
            try
            {
                // FileInfo.CopyTo without the overwrite flag throws if fname already exists, and
                // that message is returned as an error.
                xmlOut = baseXML.CopyTo(fname);
            }
            catch(Exception ee)
            {
                return "Error: " + ee.Message;
            }
            if (!xmlOut.Exists)
                return  "Error: Could not create XML file, please report this to support for assistance.";

            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // template.
            doc.XmlResolver = null;
            doc.Load(fname);
            XmlElement root = doc.DocumentElement;
            // XmlNodeList's indexer yields null when nothing matches, so a missing CgPoints or
            // HexagonLandXML node gives null here instead of throwing.
            XmlNode CGpts = root.GetElementsByTagName("CgPoints")[0];
            XmlNode PDLNode = root.GetElementsByTagName("HexagonLandXML")[0];

            if (CGpts == null)
                return "Error: No CgPoints node found.";

            //UOM 1 = metric, 2 = Imperial inches, 3 = Imperial Feet International, 4 = Imperial US Survey Ft
            if (UOM == 3) //Imperial Intl feet
            {
                //Get the Imperial Element out of there
                XmlNode xn = doc.GetElementsByTagName("Imperial")[0];
                // For UOM 3 the first Imperial element is removed and the Metric element stays.
                if (xn != null) xn.ParentNode.RemoveChild(xn);
            }
            else //Metric or imperial other
            {
                // Every UOM other than 3 removes the first Metric element.
                XmlNode xn = doc.GetElementsByTagName("Metric")[0];
                if (xn != null) xn.ParentNode.RemoveChild(xn);

                if (UOM != 1) //Imperial other
                {
                    xn = doc.GetElementsByTagName("Imperial")[0];
                    if (xn != null)
                    {
                        // Only 2 and 4 rewrite linearUnit; 1 and unlisted values keep the
                        // template's value.
                        switch (UOM)
                        {
                            case 2: //Inch
                                xn.Attributes["linearUnit"].Value = "inch";
                                break;
                            case 4:  //US Survey Ft
                                xn.Attributes["linearUnit"].Value = "USSurveyFoot";
                                break;
                        }
                    }
                }  
            }

            //Build each point
            foreach (PointRec pr in PointList)
            {
                // write CgPoint element
                XmlElement xel = convertPrecToXel(doc, pr);
                // Points go into CgPoints in the same order as PointList.
                CGpts.AppendChild(xel);

                //Write the point code stuff
                if (!removeHeXMLSec && PDLNode != null)
                {
                    XmlElement xe = createPointCodeEl(doc, PDLNode, pr);
                    if (PDLNode != null) PDLNode.AppendChild(xe);
                }
            }

            // PointsDescriptionList (PDL) section not needed in LandXML - remove it
            if (removeHeXMLSec)
            {
                // When removeHeXMLSec is true the HexagonLandXML node is dropped from the root, so
                // the saved file holds only the CgPoints data.
                if (PDLNode != null) root.RemoveChild(PDLNode);
            }

            doc.Save(fname);
            
            return fname;
        }

        //Function: create the PDL attribute list grouped with a point
        private static XmlElement createPointCodeEl(XmlDocument xdoc, XmlNode xNode, PointRec p)
        {
            // Created in the HexagonLandXML node's namespace so it matches its new parent.
            XmlElement xel = xdoc.CreateElement("Point", xNode.NamespaceURI);

            xel.SetAttribute("uniqueID", p.Pointstring);
            xel.SetAttribute("class", "control");

            XmlElement attrel = xdoc.CreateElement("PointCode", xNode.NamespaceURI);
            attrel.SetAttribute("code", p.Description);
            attrel.SetAttribute("codeGroup", p.PType);

            xel.AppendChild(attrel);

            return xel;
        }

        //Function: Converts a point record into an XML element
        private static XmlElement convertPrecToXel(XmlDocument xdoc, PointRec p)
        {
            // Uses the root's namespace so the new element does not get an empty xmlns.
            XmlElement xel = xdoc.CreateElement("CgPoint", xdoc.DocumentElement.NamespaceURI);

            xel.SetAttribute("name", p.Pointstring);
            xel.SetAttribute("oID", p.Pointstring);
            xel.SetAttribute("role", ConvertRole(p.Role));
            xel.SetAttribute("desc", p.Description);

            // Coordinates are written northing first with invariant culture; X=100.5, Y=200, Z=3
            // gives "200 100.5 3".
            xel.InnerText = p.Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.Z.ToString(System.Globalization.CultureInfo.InvariantCulture);  //PDL is Y X Z not X Y Z

            return xel;

        }

        private static string ConvertRole(string r)
        {
            // Matching ignores case, for example "Monument" gives "control point"; any unlisted
            // role falls back to "to stake out", and a null role throws here.
            switch (r.ToLower())
            {
                case "stake out":
                case "verify":
                    return "to stake out";
                case "staked":
                case "verified":
                    return "staked out";
                case "as built":
                case "existing":
                    return "measured";
                case "control point":
                case "monument":
                case "target":
                    return "control point";
                default: return "to stake out";
            }
        }
    }
}
