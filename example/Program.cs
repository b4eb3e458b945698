/*
 * Builds one DataLinkModifier for Tank1 with a simple link, a limited link and a condition
 * carrying two actions, copies it through the collection's Clone, retargets the copy to Tank2 and
 * changes its limit, condition and text, then prints both so the output shows whether edits to the
 * copy reached the original. Finally it writes the copy's links as XML with an XmlSerializer given
 * the concrete link types and reads them back, printing what survived.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel;

namespace Example {
    /// <summary>
    /// Does what a caller of the library does for one graphic object: links its properties to
    /// data, adds a condition with actions, copies it all, changes the copy and saves its links.
    /// </summary>
    public static class Program {

        public static void Main() {
            DataLinkModifier tank = new DataLinkModifier("Tank1");
            SimpleDataLink level = new SimpleDataLink("Text");
            level.Value = "Plant.Tank1.Level";
            level.DataType = "Int32";
            tank.DataLinks.Add(level);
            AdvanceDataLink height = new AdvanceDataLink();
            height.PropertyName = "Height";
            height.Value = "Plant.Tank1.Level";
            height.LowLimit = 0;
            height.HighLimit = 100;
            tank.DataLinks.Add(height);

            Condition high = new Condition("{x} gt 90");
            high.ActionTypes.Add(new Blinking(TYPE_BLINKING.Yes));
            high.ActionTypes.Add(new ReplaceText("HIGH"));
            tank.Modifier.Conditions.Add(high);

            // Clone is called on a DataLinkModifiers holding only tank and returns object, hence
            // the cast; the copy of tank sits at index 0 of the result.
            DataLinkModifiers copies = (DataLinkModifiers)new DataLinkModifiers { tank }.Clone();
            DataLinkModifier copy = copies[0];
            copy.Name = "Tank2";
            // Every link, simple or advanced, is retargeted; the cast at index 1 below relies on
            // height having been added second.
            foreach(DataLink link in copy.DataLinks) {
                link.Value = "Plant.Tank2.Level";
            }
            ((AdvanceDataLink)copy.DataLinks[1]).HighLimit = 80;
            // Conditions[0] and ActionTypes[1] reach the copies of high and its ReplaceText purely
            // by the order they were added above.
            copy.Modifier.Conditions[0].Expression = "{x} gt 75";
            ((ReplaceText)copy.Modifier.Conditions[0].ActionTypes[1]).Text = "FULL";

            Console.WriteLine("Original:");
            Print(tank);
            Console.WriteLine("Changed copy:");
            Print(copy);

            // The derived link types are passed as extra types because XmlSerializer only knows
            // typeof(DataLinkList) otherwise and throws InvalidOperationException on meeting a
            // SimpleDataLink or AdvanceDataLink in the list.
            XmlSerializer serializer = new XmlSerializer(typeof(DataLinkList),
                new Type[] { typeof(SimpleDataLink), typeof(AdvanceDataLink), typeof(DataLinkGroup) });
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, copy.DataLinks);
            Console.WriteLine("Copy's data links as XML:");
            Console.WriteLine(writer);
            // Deserializing the same string with the same serializer shows which values the XML
            // form keeps.
            DataLinkList read = (DataLinkList)serializer.Deserialize(new StringReader(writer.ToString()));
            Console.WriteLine("Read back:");
            foreach(DataLink link in read) {
                PrintLink(link);
            }
        }

        /// <summary>
        /// Prints the name, each link through PrintLink, then each condition of Modifier alone
        /// (GroupModifier and MandatoryModifier are not printed) with its actions by type name,
        /// adding the quoted text only for ReplaceText.
        /// </summary>
        private static void Print(DataLinkModifier modifier) {
            Console.WriteLine("  " + modifier.Name);
            foreach(DataLink link in modifier.DataLinks) {
                PrintLink(link);
            }
            foreach(Condition condition in modifier.Modifier.Conditions) {
                Console.WriteLine("    if " + condition.Expression + ":");
                foreach(ActionType action in condition.ActionTypes) {
                    ReplaceText text = action as ReplaceText;
                    Console.WriteLine("      " + action.GetType().Name + (null != text ? " \"" + text.Text + "\"" : ""));
                }
            }
        }

        private static void PrintLink(DataLink link) {
            // The as cast yields null for any other link type, so limits are appended only for
            // AdvanceDataLink; height on Tank1 prints as "AdvanceDataLink Height <-
            // Plant.Tank1.Level [0..100]".
            AdvanceDataLink advance = link as AdvanceDataLink;
            Console.WriteLine("    " + link.GetType().Name + " " + link.PropertyName + " <- " + link.Value +
                (null != advance ? " [" + advance.LowLimit + ".." + advance.HighLimit + "]" : ""));
        }
    }
}
