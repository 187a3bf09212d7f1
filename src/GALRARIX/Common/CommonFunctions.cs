using System;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.LED;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.PowerPacks;

namespace GALRARIX.Common
{
    public static class CommonFunctions
    {
        // Whether TheCollection holds TheObject itself (a Collection's Contains only looks at keys).
        internal static bool CollectionHoldsObject(Collection TheCollection, object TheObject)
        {
            if (TheCollection != null)
            {
                foreach (object Item in TheCollection)
                {
                    if (ReferenceEquals(Item, TheObject))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Mono's UpDownBase docks its edit box before its spin buttons, so the box runs on under
        // the buttons and hides its digits there; with the edit box first, the buttons are laid
        // out first.
        public static void PutEditBoxFirst(UpDownBase Box)
        {
            foreach (Control Child in Box.Controls)
            {
                if (Child is TextBox)
                {
                    Box.Controls.SetChildIndex(Child, 0);
                    return;
                }
            }
        }

        // Reads the picture into memory, so the file is not kept open. None for "", a missing
        // file, or one that is not a picture or cannot be read now.
        public static Image LoadPicture(string FilePath)
        {
            if (string.IsNullOrEmpty(FilePath) || !System.IO.File.Exists(FilePath))
            {
                return null;
            }
            try
            {
                using (var TheStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(FilePath)))
                using (Image Loaded = Image.FromStream(TheStream))
                {
                    return new Bitmap(Loaded);
                }
            }
            catch (Exception ex) when (ex is ArgumentException || ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                // Not a picture, or not readable now: no picture.
                return null;
            }
        }

        // Sets the property PropertyName to Value on every control below Container that is a
        // ControlType, skipping ExcludedControls and the controls inside them.
        public static void SetProperty(ref Control Container, ref Type ControlType, ref string PropertyName, ref object Value, ref Collection ExcludedControls)
        {
            foreach (Control Child in Container.Controls)
            {
                if (CollectionHoldsObject(ExcludedControls, Child))
                {
                    continue;
                }
                if (ControlType.IsInstanceOfType(Child))
                {
                    Child.GetType().GetProperty(PropertyName).SetValue(Child, Value, null);
                }
                Control Inner = Child;
                SetProperty(ref Inner, ref ControlType, ref PropertyName, ref Value, ref ExcludedControls);
            }
        }

        // Sets the digit type of every LED display below Container, skipping ExcludedControls and
        // the controls inside them.
        public static void SetDigitType(Control Container, LEDTypeEnum DigitType, ref Collection ExcludedControls)
        {
            foreach (Control Child in Container.Controls)
            {
                if (CollectionHoldsObject(ExcludedControls, Child))
                {
                    continue;
                }
                LEDBase TheLED = Child as LEDBase;
                if (TheLED != null)
                {
                    TheLED.DigitType = DigitType;
                }
                SetDigitType(Child, DigitType, ref ExcludedControls);
            }
        }

        // Adds Handler to the PreviewKeyDown of Container, every control below it and every shape
        // in a ShapeContainer, except instances of ExcludedTypes. ExcludedControls and the
        // controls inside them are skipped.
        public static void AddPreviewKeyDownHandlerToContainerAndChildren(PreviewKeyDownEventHandler Handler, Control Container, Type[] ExcludedTypes, Collection ExcludedControls)
        {
            if (!IsOfExcludedType(Container, ExcludedTypes))
            {
                Container.PreviewKeyDown += Handler;
            }
            ShapeContainer Shapes = Container as ShapeContainer;
            if (Shapes != null)
            {
                foreach (Shape TheShape in Shapes.Shapes)
                {
                    if (!IsOfExcludedType(TheShape, ExcludedTypes))
                    {
                        TheShape.PreviewKeyDown += Handler;
                    }
                }
            }
            foreach (Control Child in Container.Controls)
            {
                if (!CollectionHoldsObject(ExcludedControls, Child))
                {
                    AddPreviewKeyDownHandlerToContainerAndChildren(Handler, Child, ExcludedTypes, ExcludedControls);
                }
            }
        }

        private static bool IsOfExcludedType(object TheObject, Type[] ExcludedTypes)
        {
            if (ExcludedTypes != null)
            {
                foreach (Type ExcludedType in ExcludedTypes)
                {
                    if (ExcludedType.IsInstanceOfType(TheObject))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Scales the shapes of Container by Factor (a ShapeContainer does not scale its shapes
        // when it is scaled itself). The shapes are the form's children, so their position and
        // size are scaled as child controls are, whichever of the form's own bounds Specified names.
        public static void ScaleShapes(ref ShapeContainer Container, SizeF Factor, BoundsSpecified Specified)
        {
            if (Container == null)
            {
                return;
            }
            float FactorX = Factor.Width;
            float FactorY = Factor.Height;
            foreach (Shape TheShape in Container.Shapes)
            {
                SimpleShape Simple = TheShape as SimpleShape;
                LineShape Line = TheShape as LineShape;
                if (Simple != null)
                {
                    Simple.Location = new Point((int)Math.Round(Simple.Left * FactorX), (int)Math.Round(Simple.Top * FactorY));
                    Simple.Size = new Size((int)Math.Round(Simple.Width * FactorX), (int)Math.Round(Simple.Height * FactorY));
                }
                else if (Line != null)
                {
                    Line.X1 = (int)Math.Round(Line.X1 * FactorX);
                    Line.X2 = (int)Math.Round(Line.X2 * FactorX);
                    Line.Y1 = (int)Math.Round(Line.Y1 * FactorY);
                    Line.Y2 = (int)Math.Round(Line.Y2 * FactorY);
                }
            }
        }
    }
}
