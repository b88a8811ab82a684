/*
 * Opens configuration pages in a tabbed navigator, one page per config group row, with the group
 * id stored in each page's Tag. Loading a group first looks for a page with that Tag and just
 * selects it. Otherwise it builds a new page, which may host a control created from the group's
 * note text. It wires that page's state-change event so an edit enables the save button. The
 * second entry point does the same lookup but passes groups with no open page to
 * BuildGroupControls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DbMapping;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace ElleTix.Sys
{
    public partial class SystemConfiguration : No1Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadConfigPages(DbMapping.SCONFIGGROUPRow c)
        {
            // Reopening a group that is already shown only brings its tab to the front, so no
            // second page is built for it.
            foreach (KryptonPage existingPage in PageNavigator.Pages)
            {
                if (existingPage.Tag != null && AreStringsEqual(existingPage.Tag.ToString(), GetConfigGroupId2(c)))
                {
                    PageNavigator.SelectedPage = existingPage;
                    return;
                }
            }

            KryptonPage page = new KryptonPage((string)GetConfigGroupName(c));
            page.Tag = GetConfigGroupId2(c);

            // An empty note gives a blank tab, which is still added and selected below.
            if (GetStringLength(GetConfigGroupNote(c)) > 0)
            {
                // The note text is used as the name of the control to create. Unless it is a
                // No1UserControl whose hosted form implements ISystemConfigPage, a warning is
                // shown and the page stays empty.
                Control control = (Control)CreateControlByName(GetConfigGroupNote(c));
                if (!(control is No1UserControl))
                {
                    ShowWarningMessage("Form phải sử dụng Tab Form");
                }
                else
                {
                    ISystemConfigPage configPage = (control as No1UserControl).HostedForm as ISystemConfigPage;
                    if (configPage == null)
                    {
                        ShowWarningMessage("Form tương ứng cần kế thừa ISystemConfigPage");
                    }
                    else
                    {
                        // Subscribing before RaisePageLoad means changes raised while the page
                        // loads also reach OnPageStateChanged.
                        SubscribePageEvent(configPage, new EventHandler(OnPageStateChanged));
                        // The list is created lazily when the first hosted page is added.
                        if (configPages == null)
                        {
                            configPages = new List<ISystemConfigPage>();
                        }
                        configPages.Add(configPage);
                        control.Dock = DockStyle.Fill;
                        page.Controls.Add(control);
                        RaisePageLoad(configPage, page);
                        configPages.Add(configPage);
                    }
                }
            }

            page.AutoScroll = true;
            ApplyControlLayout(page);
            ResumeControlLayoutNow(page);
            ForwardWithArgument(c, page);
            // The page joins the navigator only after its layout and forwarding are done, and then
            // it becomes the selected tab.
            PageNavigator.Pages.Add(page);
            PageNavigator.SelectedPage = page;
            ApplyControlLayout(PageNavigator);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPageStateChanged(object c, EventArgs e)
        {
            // A state change on any hosted page turns Save on, and this handler never turns it
            // off.
            SaveButton.Enabled = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RemoveStalePages(DbMapping.SCONFIGGROUPRow c)
        {
            // This uses the same Tag lookup as LoadConfigPages, so only groups without an open
            // page reach BuildGroupControls.
            foreach (KryptonPage existingPage in PageNavigator.Pages)
            {
                if (existingPage.Tag != null && AreStringsEqual(existingPage.Tag.ToString(), GetConfigGroupId2(c)))
                {
                    PageNavigator.SelectedPage = existingPage;
                    return;
                }
            }

            BuildGroupControls(c);
        }
    }
}
