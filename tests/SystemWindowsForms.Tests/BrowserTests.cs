/*
 * Drives a WebBrowser inside a Form through DocumentText, Navigate, Url assignments and GoBack.
 * Every Navigating, Navigated, DocumentCompleted and CanGoBackChanged event is recorded in order.
 * The Navigating handler cancels /blocked, so that step must keep the current page and add no
 * history.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class BrowserTests
    {
        [Fact]
        public void BrowserKeepsItsHistoryAndTellsOfEachStep()
        {
            var form = new Form();
            var browser = new WebBrowser();
            form.Controls.Add(browser);
            var seen = new List<string>();
            browser.Navigating += (s, e) =>
            {
                seen.Add("navigating " + e.Url.AbsolutePath);
                e.Cancel = e.Url.AbsolutePath == "/blocked";
            };
            browser.Navigated += (s, e) => seen.Add("navigated " + e.Url.AbsolutePath);
            browser.DocumentCompleted += (s, e) => seen.Add("completed " + e.Url.AbsolutePath);
            browser.CanGoBackChanged += (s, e) => seen.Add("back " + browser.CanGoBack);

            browser.DocumentText = "<p>hello</p>";
            browser.Navigate(new Uri("http://device/a"));
            browser.Url = new Uri("http://device/blocked");
            Assert.Equal("/a", browser.Url.AbsolutePath);
            Assert.True(browser.GoBack());
            // GoBack returns false once nothing is left behind, and the page it left becomes
            // available going forward.
            Assert.False(browser.GoBack());
            Assert.True(browser.CanGoForward);
            browser.Url = new Uri("http://device/b");
            Assert.False(browser.CanGoForward);
            Assert.Equal(WebBrowserReadyState.Complete, browser.ReadyState);

            // Setting DocumentText shows up as a navigation to blank. CanGoBackChanged fires
            // between Navigating and Navigated only when the answer changes. The blocked URL
            // raises only Navigating, and a new navigation after GoBack clears the forward entry.
            Assert.Equal(new[] { "navigating blank", "navigated blank", "completed blank", "navigating /a", "back True", "navigated /a",
                "completed /a", "navigating /blocked", "navigating blank", "back False", "navigated blank", "completed blank",
                "navigating /b", "back True", "navigated /b", "completed /b" }, seen);
            form.Dispose();
        }
    }
}
