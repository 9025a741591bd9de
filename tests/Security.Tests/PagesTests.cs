/*
 * Checks the activation-page helpers end to end. A fake xdg-open placed first on PATH logs each
 * page the code asks to open, so the test can read the filled HTML files in the temp folder and
 * see which page was opened. A second test clicks No on the modal message box from a timer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class PagesTests
{
	/// <summary>
	/// Puts an xdg-open first on PATH that appends the page it is asked to open to a file.
	/// </summary>
	private static string FakeBrowser()
	{
		// A fresh folder per call keeps one run's log apart from another's, and the script appends
		// its first argument as one line.
		string dir = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string script = Path.Combine(dir, "xdg-open");
		File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> '" + dir + "/opened'\n");
		Process.Start("chmod", "+x " + script).WaitForExit();
		// Prepending makes this script win over any real xdg-open for the rest of the process,
		// since PATH is not restored.
		Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
		return Path.Combine(dir, "opened");
	}

	[Fact]
	public void ActivationPagesAreFilledAndTheMainOneOpened()
	{
		string opened = FakeBrowser();
		Module1.CreateAndShowActivationHTMLPage("registerproduct.html", "Ada Lovelace", "16.0", "SN-123", "Smith & Sons <Ltd>", "ada@example.org", "ACT-42");
		// Poll up to 100 times 50 ms, about 5 seconds, for the log to appear.
		for (int i = 0; i < 100 && !File.Exists(opened); i++)
		{
			System.Threading.Thread.Sleep(50);
		}
		string temp = Path.GetTempPath();
		string main = File.ReadAllText(Path.Combine(temp, "registerproduct.html"));
		// The company name must come out HTML-escaped, with & as &amp; and the angle brackets as
		// &lt; and &gt;.
		foreach (string value in new[] { "Ada Lovelace", "16.0", "SN-123", "Smith &amp; Sons &lt;Ltd&gt;", "ada@example.org", "ACT-42", "registerproductfax.html", "registerproductemail.html" })
		{
			Assert.Contains(value, main);
		}
		Assert.DoesNotContain("[", main);
		Assert.Contains("SN-123", File.ReadAllText(Path.Combine(temp, "registerproductfax.html")));
		Assert.Contains("ada@example.org", File.ReadAllText(Path.Combine(temp, "registerproductemail.html")));
		// Exactly one line, the full path of the main page: the fax and email pages are written
		// but not opened.
		Assert.Equal(new[] { Path.Combine(temp, "registerproduct.html") }, File.ReadAllLines(opened));

		Module1.CreateAndShowActivationHTMLPage("nosuchpage.html", "Ada Lovelace", "16.0", "SN-123", "Engines Ltd", "ada@example.org", "ACT-42");
		// An unknown template opens nothing, so the log still holds one line.
		Assert.Single(File.ReadAllLines(opened));
		Assert.Equal("", Module1.CreateModifiedActivationHTMLPage("nosuchpage.html", "", "", "", "", "", "", "", ""));
	}

	[Fact]
	public void MessageBoxShowsOnTopAndReturnsTheButtonPressed()
	{
		bool topMost = false;
		// A WinForms timer ticks on the UI thread, so it runs while the modal box pumps messages,
		// polling every 200 ms for the box and its No button.
		var timer = new Timer { Interval = 200 };
		timer.Tick += delegate
		{
			Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
			// Button text may carry an & mnemonic, so it is stripped before comparing.
			Button no = box?.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "No");
			if (no != null)
			{
				// Stop first so a later tick cannot click again, and read the owner's TopMost
				// before the click closes the box.
				timer.Stop();
				topMost = box.Owner != null && box.Owner.TopMost;
				no.PerformClick();
			}
		};
		timer.Start();
		DialogResult result = Module1.ShowTopMostMessageBox("Activate now?", "Activation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		Assert.Equal(DialogResult.No, result);
		Assert.True(topMost);
	}
}
