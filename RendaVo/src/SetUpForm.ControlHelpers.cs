/*
 * Static helpers that take WinForms objects typed as object, cast each to Control, Form, Icon,
 * string, EventHandler or Control.ControlCollection, and then set one property, attach the Load
 * handler or call one layout method. A wrong runtime type throws InvalidCastException at the cast.
 * GetControls produces the collection that SetChildIndex later takes.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SkinControls;

namespace RendaVo
{
    public partial class SetUpForm : BratatraForm
    {
        #region Functions

        /// <summary>
        /// NoInlining stops the JIT from inlining these helpers, so each one keeps its own call
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            // The ControlCollection comes back as object, which fits SetChildIndex's controls
            // parameter without a cast at the call site.
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximumSize(object control, Size size)
        {
            ((Control)control).MaximumSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object control, Size size)
        {
            ((Control)control).MinimumSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((Form)form).ShowInTaskbar = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// Each call adds one more subscription, so calling twice with the same delegate runs it
        /// twice on Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// The child must already belong to this collection; its index sets both its z-order and
        /// the order in which docking is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChildIndex(object controls, object child, int index)
        {
            ((Control.ControlCollection)controls).SetChildIndex((Control)child, index);
        }

        /// <summary>
        /// Passing false resumes layout without running a pending layout pass; PerformLayoutOf can
        /// force that pass later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformLayoutOf(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Does the same as ResumeLayoutOf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        #endregion
    }
}
