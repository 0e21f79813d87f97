/*
 * Records each child control's position and size as fractions of its parent's height and width,
 * keyed by control name, and later reapplies those fractions to the parent's current size so the
 * layout scales with the form. FindAllControls must run first, as in the form's Load event, to
 * fill the dictionary. ResizeAllControls then walks the same control tree and moves only the
 * controls whose names were recorded. Both methods descend recursively into nested containers.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Drawing;

namespace DP900sqlite_202005
{
 public class Resize2
    {
        //*************************************
        //       Class_ResizeForms.cs
        //*************************************

       
        // Place this in the Forms Load Event.
        // FindAllControls(Me)
       
        public void FindAllControls(Control thisCtrl)
        {   // recursive procedure to find all controls

            foreach (Control ctrl in thisCtrl.Controls)
            {
                try
                {
                    if (!Information.IsNothing(ctrl.Parent))
                    {
                        int ParentHeight = ctrl.Parent.Height;
                        int ParentWidth = ctrl.Parent.Width;
                        ControlInfo obj = new ControlInfo();
                        obj.name = ctrl.Name;
                        obj.parentName = ctrl.Parent.Name;
                        // Example: a control at Top 50 inside a parent 200 high gets 0.25, and if
                        // the parent later grows to 400 high, the resize sets Top to 100.
                        obj.topOffsetPercent = Convert.ToDouble(ctrl.Top) / Convert.ToDouble(ParentHeight);
                        obj.leftOffsetPercent = Convert.ToDouble(ctrl.Left) / Convert.ToDouble(ParentWidth);
                        obj.heightPercent = Convert.ToDouble(ctrl.Height)/Convert.ToDouble(ParentHeight);
                        obj.widthPercent = Convert.ToDouble(ctrl.Width)/ Convert.ToDouble(ParentWidth); 
                        obj.originalFontSize = ctrl.Font.Size;
                        obj.originalHeight = ctrl.Height;
                        obj.originalWidth = ctrl.Width;
                        // Add throws when a second control has the same Name, and the empty catch
                        // below skips it, so only the first control found with that name is
                        // stored.
                        ctrlDict.Add(obj.name, obj);
                    }
                }
                catch (Exception ex)
                {
                }

                // The recursion sits outside the try, so children are still visited even when
                // their container could not be recorded.
                if (ctrl.Controls.Count > 0)
                    //if found control has controls
                    //recursive call
                    FindAllControls(ctrl);
            }

        }

        private struct ControlInfo
        {
            public string name;
            public string parentName;
            public double leftOffsetPercent;
            public double topOffsetPercent;
            public double heightPercent;
            public int originalHeight;
            public int originalWidth;
            public double widthPercent;
            public float originalFontSize;
        }
        /// <summary>
        /// Shared by both methods and keyed only by Control.Name, so controls in different
        /// containers that share a name collide here.
        /// </summary>
        private Dictionary<string, ControlInfo> ctrlDict = new Dictionary<string, ControlInfo>();

        /*  Recursively resizes ControlInfoS      */
        public void ResizeAllControls(Control thisCtrl)
        {
            foreach (Control ctrl in thisCtrl.Controls)
            {
                try
                {
                    if (!Information.IsNothing(ctrl.Parent))
                    {
                        int ParentHeight = ctrl.Parent.Height;
                        int ParentWidth = ctrl.Parent.Width;
                        ControlInfo obj = new ControlInfo();
                        try
                        {
                            // A control that was not recorded, such as one added after
                            // FindAllControls ran, keeps its current bounds.
                            if (ctrlDict.TryGetValue(ctrl.Name, out obj))
                            {                              
                                // The int cast truncates rather than rounds: a width fraction of
                                // 0.333 on a parent 301 wide gives 100.233, so the width is set to
                                // 100.
                                ctrl.Width = ((int)(ParentWidth * obj.widthPercent));
                                ctrl.Height = ((int)(ParentHeight * obj.heightPercent));
                                ctrl.Top = ((int)(ParentHeight * obj.topOffsetPercent));
                                ctrl.Left = ((int)(ParentWidth * obj.leftOffsetPercent));

                                Font currentFont = ctrl.Font;

                                // After the bounds change, any text selection in combo boxes and
                                // text boxes is collapsed to zero length.
                                if (ctrl is ComboBox)
                                {
                                    (ctrl as ComboBox).SelectionLength = 0;
                                }
                                if (ctrl is TextBox)
                                {
                                    (ctrl as TextBox).SelectionLength = 0;
                                }
                            }
                        }
                        catch
                        {
                            //Dictionary has key with null for Control...as if a not forminilzed control

                        }
                    }
                }
                catch (Exception ex)
                {
                }

                if (ctrl.Controls.Count > 0)
                //recursive call
                    ResizeAllControls(ctrl);
            }
        }


    }
}
