/*
 * Adds configuration group tabs to the page navigator, reusing an existing tab when one is tagged
 * with the same group id. When a group's note is non-empty, it is resolved through GetServiceValue
 * into a control that must be a No1UserControl whose MUC implements ISystemConfigPage. That page
 * is hooked to OnPageChanged, recorded in configPages and hosted so it fills the tab. A change
 * reported by a hosted page makes the apply button visible.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Sys;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElleTix.Sys
{

    public partial class SystemConfiguration : No1Form
    {
        void AddGroup(SCONFIGGROUPRow c)
        {
            // Because tabs are matched by tag, a group id that is already shown is only
            // reselected, so calling this again does not create a second tab.
            foreach (KryptonPage p in this.pageNavigator.Pages)
            {
                if (GetControlTag(p) != null && AreStringsEqual(GetControlTag(p).ToString(), GetGroupId(c)))
                {
                    SetNavigatorSelectedPage(pageNavigator, p);
                    return;
                }
            }
            var group = new KryptonPage((string)GetGroupName(c));
            SetControlTag(group, GetGroupId(c));
            // An empty note still yields a tab, just with no hosted page inside it.
            if (GetStringLength(GetGroupNote(c)) > 0)
            {
                var obj = (Control)GetServiceValue(GetGroupNote(c));
                if (obj is No1UserControl == false)
                {
                    ShowWarningMessage("Form phải sử dụng Tab Form");
                }
                else
                {
                    var page = ((obj as No1UserControl).MUC as ISystemConfigPage);
                    if (page == null)
                    {
                        ShowWarningMessage("Form tương ứng cần kế thừa ISystemConfigPage");
                    }
                    else
                    {
                        AttachPageHandler(page, new EventHandler(OnPageChanged));
                        // The list is created lazily, so it stays null until the first valid page
                        // is hosted.
                        if (configPages == null)
                            configPages = new List<ISystemConfigPage>();
                        configPages.Add(page);
                        obj.Dock = DockStyle.Fill;
                        group.Controls.Add(obj);
                        RaisePageLoad(page, group);
                        configPages.Add(page);
                    }
                }
            }
            // Layout is performed and resumed before the tab joins the navigator, and then the new
            // tab is selected.
            SetAutoScroll(group, true);
            PerformControlLayout(group);
            ResumeControlLayoutNoArgs(group);
            RunMiraRix(c, group);
            pageNavigator.Pages.Add(group);
            SetNavigatorSelectedPage(pageNavigator, group);
            PerformControlLayout(pageNavigator);
        }

        private void OnPageChanged(object sender, EventArgs e)
        {
            applyButton.Visible = true;
        }

        void ShowMatchingPages(SCONFIGGROUPRow c)
        {
            foreach (KryptonPage p in this.pageNavigator.Pages)
            {
                if (GetControlTag(p) != null && AreStringsEqual(GetControlTag(p).ToString(), GetGroupId(c)))
                {
                    SetNavigatorSelectedPage(pageNavigator, p);
                    return;
                }
            }
            // When no tab is tagged with this group id, building is handed to BuildGroupControls
            // instead of selecting a tab.
            BuildGroupControls(c);
        }
    }
}
