/*
 * xUnit tests of the data model, fed by helpers that build links, actions and modifiers with
 * non-default values in every field. One test clones a full DataLinkModifier and checks each part
 * is a separate object with equal values, while another checks that an empty modifier clones with
 * its optional modifiers still null. Two tests round-trip lists through XmlSerializer, checking
 * which names must be missing from the written XML and what values come back. Another records
 * PropertyChanged names and collection actions to fix which edits notify.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel;
using Xunit;

namespace DataModel.Tests {
    public class DataModelTests {

        /// <summary>
        /// Passed as extra types to XmlSerializer so lists holding these concrete subclasses can be
        /// written and read back.
        /// </summary>
        private static readonly Type[] LinkTypes = { typeof(SimpleDataLink), typeof(AdvanceDataLink), typeof(DataLinkGroup) };
        private static readonly Type[] ActionTypes = { typeof(Blinking), typeof(ReplaceText), typeof(Set), typeof(InvertColor) };

        /// <summary>
        /// Gives one link of each kind with every field set away from its default, so a field
        /// dropped by Clone or XML shows as a mismatch; the group holds a single nested DataLink.
        /// </summary>
        private static DataLinkList Links() {
            SimpleDataLink simple = new SimpleDataLink("Text");
            simple.Value = "Tank.Level";
            simple.AlternateValue = "Tank.Spare";
            simple.DataType = "Int32";
            simple.IsUsingPropertyPath = true;

            AdvanceDataLink advance = new AdvanceDataLink();
            advance.PropertyName = "Height";
            advance.Value = "Tank.Level";
            advance.DataType = "Double";
            advance.IsUsingPropertyPath = true;
            advance.HighLimit = 100.0;
            advance.AltHighLimit = 90.0;
            advance.LowLimit = 0.0;
            advance.AltLowLimit = 10.0;
            advance.OffSet = 5.0;
            advance.TransformFrom = 1.0;
            advance.TransformTo = 2.0;
            advance.AnimateDuration = 300;
            advance.RepeatCount = 2;
            advance.TransformAttributeType = "Double";
            advance.TransformType = "Scale";
            advance.Converter = "Linear";

            DataLinkGroup group = new DataLinkGroup();
            group.PropertyName = "Fill";
            group.DataType = "Boolean";
            group.IsUsingPropertyPath = true;
            group.DataLinks.Add(new DataLink("Tank.Alarm"));

            return new DataLinkList { simple, advance, group };
        }

        /// <summary>
        /// The order blinking, text, set, invert is relied on: AssertSameActions casts by position
        /// 0 to 3.
        /// </summary>
        private static ActionTypeList Actions() {
            Blinking blinking = new Blinking(TYPE_BLINKING.Yes);
            blinking.PropertyName = "Fill";
            blinking.IsUsingPropertyPath = true;
            ReplaceText text = new ReplaceText("High");
            text.PropertyName = "Text";
            text.IsTreatAsText = true;
            Set set = new Set();
            set.AttributeName = "Visibility";
            set.AttributeType = "String";
            set.To = "Hidden";
            InvertColor invert = new InvertColor("Fill", "Stroke");
            invert.IsSecondPropertyPath = true;
            return new ActionTypeList { blinking, text, set, invert };
        }

        /// <summary>
        /// IsExecuted is set true after the condition is added so the clone test can expect false
        /// on the copy; ID 7 and Continuous true are the values that test checks.
        /// </summary>
        private static Modifier NewModifier(string expression) {
            Modifier modifier = new Modifier(TYPE_EXECUTIONMODE.ExecuteFirstTimeOnly);
            Condition condition = new Condition(expression);
            condition.Continuous = true;
            condition.ID = 7;
            condition.ActionTypes = Actions();
            modifier.Conditions.Add(condition);
            modifier.IsExecuted = true;
            return modifier;
        }

        /// <summary>
        /// Requires a distinct object of the exact same runtime type with equal PropertyName, Value
        /// and DataType; subclass fields are checked by the callers.
        /// </summary>
        private static void AssertSameLink(DataLink expected, DataLink actual) {
            Assert.NotSame(expected, actual);
            Assert.IsType(expected.GetType(), actual);
            Assert.Equal(expected.PropertyName, actual.PropertyName);
            Assert.Equal(expected.Value, actual.Value);
            Assert.Equal(expected.DataType, actual.DataType);
        }

        /// <summary>
        /// Past the count and type checks it compares actual against the fixed values from
        /// Actions() and ignores expected's fields, so it only fits lists built by that helper.
        /// </summary>
        private static void AssertSameActions(ActionTypeList expected, ActionTypeList actual) {
            Assert.NotSame(expected, actual);
            Assert.Equal(expected.Count, actual.Count);
            for(int i = 0; i < expected.Count; i++) {
                Assert.NotSame(expected[i], actual[i]);
                Assert.IsType(expected[i].GetType(), actual[i]);
            }
            Blinking blinking = (Blinking)actual[0];
            Assert.Equal(TYPE_BLINKING.Yes, blinking.TypeBlinking);
            Assert.Equal("Fill", blinking.PropertyName);
            ReplaceText text = (ReplaceText)actual[1];
            Assert.Equal("High", text.Text);
            Assert.Equal("Text", text.PropertyName);
            Assert.True(text.IsTreatAsText);
            Set set = (Set)actual[2];
            Assert.Equal("Visibility", set.AttributeName);
            Assert.Equal("String", set.AttributeType);
            Assert.Equal("Hidden", set.To);
            InvertColor invert = (InvertColor)actual[3];
            Assert.Equal("Fill", invert.FirstProperty);
            Assert.Equal("Stroke", invert.SecondProperty);
        }

        /// <summary>
        /// Fills Modifier, GroupModifier, MandatoryModifier, links and MovableArea before cloning
        /// through the collection, so any part left shared or unset shows up.
        /// </summary>
        [Fact]
        public void CloneCopiesEveryPartDeeply() {
            DataLinkModifier source = new DataLinkModifier("Tank1");
            source.DataLinks = Links();
            source.Modifier = NewModifier("{x} gt 5");
            source.GroupModifier = NewModifier("{x} gt 6");
            source.MandatoryModifier = NewModifier("{x} gt 7");
            source.MovableArea.LastMoveXPosition = 12.5;
            source.MovableArea.OriginalComponentHeight = 40.0;
            DataLinkModifiers modifiers = new DataLinkModifiers { source };

            DataLinkModifiers copies = (DataLinkModifiers)modifiers.Clone();

            DataLinkModifier copy = Assert.Single(copies);
            Assert.NotSame(source, copy);
            Assert.Equal("Tank1", copy.Name);
            Assert.NotSame(source.DataLinks, copy.DataLinks);
            Assert.Equal(3, copy.DataLinks.Count);
            for(int i = 0; i < 3; i++) {
                AssertSameLink(source.DataLinks[i], copy.DataLinks[i]);
                // IsUsingPropertyPath is expected to survive Clone even though the XML test
                // expects it absent from the written XML.
                Assert.True(copy.DataLinks[i].IsUsingPropertyPath);
            }
            Assert.Equal("Tank.Spare", ((SimpleDataLink)copy.DataLinks[0]).AlternateValue);
            AdvanceDataLink advance = (AdvanceDataLink)copy.DataLinks[1];
            // Assert.Equal compares the two sequences element by element, so the seven doubles
            // must match in this exact order.
            Assert.Equal(new object[] { 100.0, 90.0, 0.0, 10.0, 5.0, 1.0, 2.0 },
                new[] { advance.HighLimit, advance.AltHighLimit, advance.LowLimit, advance.AltLowLimit, advance.OffSet, advance.TransformFrom, advance.TransformTo });
            Assert.Equal(300, advance.AnimateDuration);
            Assert.Equal(2, advance.RepeatCount);
            Assert.Equal("Double", advance.TransformAttributeType);
            Assert.Equal("Scale", advance.TransformType);
            Assert.Equal("Linear", advance.Converter);
            DataLinkGroup group = (DataLinkGroup)copy.DataLinks[2];
            // The group's nested link must be a new object too, not the source's instance.
            AssertSameLink(((DataLinkGroup)source.DataLinks[2]).DataLinks[0], Assert.Single(group.DataLinks));

            Modifier[] sourceModifiers = { source.Modifier, source.GroupModifier, source.MandatoryModifier };
            Modifier[] copyModifiers = { copy.Modifier, copy.GroupModifier, copy.MandatoryModifier };
            for(int i = 0; i < 3; i++) {
                Assert.NotSame(sourceModifiers[i], copyModifiers[i]);
                Assert.Equal(TYPE_EXECUTIONMODE.ExecuteFirstTimeOnly, copyModifiers[i].ExecutionMode);
                // The source modifiers were marked executed, yet the copies must come back with
                // IsExecuted false.
                Assert.False(copyModifiers[i].IsExecuted);
                Condition condition = Assert.Single(copyModifiers[i].Conditions);
                Assert.NotSame(sourceModifiers[i].Conditions[0], condition);
                Assert.Equal(sourceModifiers[i].Conditions[0].Expression, condition.Expression);
                Assert.True(condition.Continuous);
                Assert.Equal(7, condition.ID);
                AssertSameActions(sourceModifiers[i].Conditions[0].ActionTypes, condition.ActionTypes);
                Assert.True(condition.ActionTypes[0].IsUsingPropertyPath);
                // IsSecondPropertyPath must survive Clone, though the XML test expects it absent
                // from the written XML.
                Assert.True(((InvertColor)condition.ActionTypes[3]).IsSecondPropertyPath);
            }

            Assert.NotSame(source.MovableArea, copy.MovableArea);
            Assert.Equal(12.5, copy.MovableArea.LastMoveXPosition);
            Assert.Equal(40.0, copy.MovableArea.OriginalComponentHeight);
        }

        /// <summary>
        /// Serializes to a string, hands it out through xml so callers can search it for names,
        /// then deserializes it with the same serializer.
        /// </summary>
        private static T RoundTrip<T>(T value, Type[] extraTypes, out string xml) {
            XmlSerializer serializer = new XmlSerializer(typeof(T), extraTypes);
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);
            xml = writer.ToString();
            return (T)serializer.Deserialize(new StringReader(xml));
        }

        [Fact]
        public void XmlWritesAndReadsLinksAndActions() {
            DataLinkList links = Links();
            string xml;
            DataLinkList read = RoundTrip(links, LinkTypes, out xml);

            Assert.Equal(3, read.Count);
            for(int i = 0; i < 3; i++) {
                AssertSameLink(links[i], read[i]);
            }
            Assert.Equal("Tank.Spare", ((SimpleDataLink)read[0]).AlternateValue);
            AdvanceDataLink advance = (AdvanceDataLink)read[1];
            Assert.Equal(100.0, advance.HighLimit);
            Assert.Equal(2.0, advance.TransformTo);
            Assert.Equal("Linear", advance.Converter);
            AssertSameLink(((DataLinkGroup)links[2]).DataLinks[0], Assert.Single(((DataLinkGroup)read[2]).DataLinks));
            // These are substring checks, so any element or attribute whose name contains the text
            // fails them; the values were set by Links() and must still not be written.
            Assert.DoesNotContain("IsUsingPropertyPath", xml);
            Assert.DoesNotContain("AnimateDuration", xml);
            Assert.DoesNotContain("RepeatCount", xml);
            Assert.DoesNotContain("TransformType", xml);
            Assert.DoesNotContain("Original", xml);

            ActionTypeList actions = Actions();
            ActionTypeList readActions = RoundTrip(actions, ActionTypes, out xml);
            AssertSameActions(actions, readActions);
            Assert.DoesNotContain("IsUsingPropertyPath", xml);
            // Neither path flag may appear even though Actions() sets both to true.
            Assert.DoesNotContain("IsSecondPropertyPath", xml);
        }

        /// <summary>
        /// Objects left at their defaults must write no element for empty or default values, and
        /// reading them back must still give usable objects.
        /// </summary>
        [Fact]
        public void XmlLeavesOutDefaultsAndEmptyValues() {
            DataLinkGroup group = new DataLinkGroup();
            DataLinkList links = new DataLinkList { new SimpleDataLink("Text"), new AdvanceDataLink(), group };
            string xml;
            DataLinkList read = RoundTrip(links, LinkTypes, out xml);
            Assert.DoesNotContain("AlternateValue", xml);
            // The "Value" check also rules out AlternateValue and any other name containing Value.
            Assert.DoesNotContain("Value", xml);
            Assert.DoesNotContain("DataType", xml);
            Assert.DoesNotContain("Limit", xml);
            Assert.DoesNotContain("Converter", xml);
            // The empty group writes no DataLinks, yet the read group must hold an empty list
            // rather than null.
            Assert.DoesNotContain("DataLinks", xml);
            Assert.Null(((SimpleDataLink)read[0]).AlternateValue);
            Assert.Empty(((DataLinkGroup)read[2]).DataLinks);

            ActionTypeList actions = new ActionTypeList { new Blinking(), new ReplaceText(), new Set(), new InvertColor() };
            ActionTypeList readActions = RoundTrip(actions, ActionTypes, out xml);
            Assert.DoesNotContain("TypeBlinking", xml);
            Assert.DoesNotContain("IsTreatAsText", xml);
            // The leading angle bracket limits the check to a tag whose name starts with To.
            Assert.DoesNotContain("<To", xml);
            // "Property" covers PropertyName, FirstProperty, SecondProperty and
            // IsSecondPropertyPath at once.
            Assert.DoesNotContain("Property", xml);
            // An unwritten TypeBlinking must read back as No.
            Assert.Equal(TYPE_BLINKING.No, ((Blinking)readActions[0]).TypeBlinking);
            Assert.Equal(4, readActions.Count);
        }

        [Fact]
        public void EditsRaiseNotifications() {
            List<string> names = new List<string>();
            PropertyChangedEventHandler record = (sender, e) => names.Add(e.PropertyName);
            Condition condition = new Condition();
            condition.PropertyChanged += record;
            condition.Expression = "{x} gt 5";
            condition.ActionTypes = new ActionTypeList();
            Blinking blinking = new Blinking();
            blinking.PropertyChanged += record;
            blinking.TypeBlinking = TYPE_BLINKING.Yes;
            Set set = new Set();
            set.PropertyChanged += record;
            set.AttributeName = "Visibility";
            set.To = "Hidden";
            // AttributeName is missing from the expected list, so setting it must raise no
            // PropertyChanged, while the other four must arrive in this order.
            Assert.Equal(new[] { "Expression", "ActionTypes", "TypeBlinking", "To" }, names);

            List<NotifyCollectionChangedAction> changes = new List<NotifyCollectionChangedAction>();
            // Subscribes to the list assigned to ActionTypes above; one Add and one Remove must
            // each raise exactly one event.
            condition.ActionTypes.CollectionChanged += (sender, e) => changes.Add(e.Action);
            condition.ActionTypes.Add(blinking);
            condition.ActionTypes.Remove(blinking);
            Assert.Equal(new List<NotifyCollectionChangedAction> { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove }, changes);
        }

        /// <summary>
        /// A modifier built from a name alone must clone with GroupModifier and MandatoryModifier
        /// still null, while Modifier exists with no conditions.
        /// </summary>
        [Fact]
        public void CloneLeavesAbsentModifiersAbsent() {
            DataLinkModifier copy = (DataLinkModifier)new DataLinkModifier("Tank1").Clone();
            Assert.Null(copy.GroupModifier);
            Assert.Null(copy.MandatoryModifier);
            Assert.Empty(copy.Modifier.Conditions);
        }
    }
}
