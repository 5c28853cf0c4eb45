/*
 * Lets the user pick an HTML file and a destination, rewrites the text through a long, fixed chain
 * of string replacements, and writes the result to the destination. The button handler drives the
 * whole flow: it reads the file in full, passes the string by reference to SanitizeHtmlContent,
 * and writes whatever that method left in the variable. SanitizeHtmlContent picks at most one of
 * two replacement chains by testing for marker strings fetched from StringTable. Every search and
 * replacement string comes from StringTable.Get by number. The steps depend on order, since each
 * Replace works on the output of the one before it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using Microsoft.Identity.Client;
using OLMConverterWizard.Properties;
using SevenZipExtractor;

namespace OLMConverterWizard
{	
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Only the designer setup runs at construction; conversion work starts later, from the
		/// button handler.
		/// </summary>
		public MainWindow()
		{
			// Must come before anything touches the form's controls, since it creates and lays
			// them out.
			InitializeComponent();
		}

		/// <summary>
		/// Runs one conversion per click: choose the source, choose the destination, transform in
		/// memory, then write. Cancelling either dialog ends the click with no file read or
		/// written.
		/// </summary>
		private void convertButton_Click(object sender, EventArgs e)
		{
			// The filter lists HTML files first and all files second, so the dialog opens on .htm
			// and .html. The save dialog reuses the same string, so both offer identical choices.
			// Both dialogs are disposed when the using blocks exit, including on the early return.
			using (OpenFileDialog openDialog = new OpenFileDialog { Filter = "HTML files (*.htm;*.html)|*.htm;*.html|All files (*.*)|*.*" })
			using (SaveFileDialog saveDialog = new SaveFileDialog { Filter = openDialog.Filter })
			{
				// The || short-circuits, so the save dialog appears only after the open dialog
				// returns OK. Cancelling the first dialog never shows the second. Passing this
				// makes the window the owner of both dialogs.
				if (openDialog.ShowDialog(this) != DialogResult.OK || saveDialog.ShowDialog(this) != DialogResult.OK)
					return;
				// Loads the whole file as one string. ReadAllText honors a byte order mark and
				// otherwise decodes as UTF-8.
				string content = File.ReadAllText(openDialog.FileName);
				// Passed by ref so the method can reassign the caller's variable step by step.
				// Whatever value the variable holds when the method returns is what gets written,
				// even after a swallowed exception.
				SanitizeHtmlContent(ref content);
				// Writes UTF-8 without a byte order mark and overwrites an existing destination,
				// which may be the same path as the source.
				File.WriteAllText(saveDialog.FileName, content);
			}
		}

/// <summary>
/// Rewrites content in place through one of two replacement chains, or leaves it unchanged when
/// neither trigger is found. Because the ref parameter is reassigned after each Replace, the caller
/// sees partial progress if a later step throws.
/// </summary>
private void SanitizeHtmlContent(ref string content)
{
    // Any exception from the chain is swallowed. The content then keeps every replacement finished
    // before the failing step and none after it. For example, String.Replace throws for a null or
    // empty search string, and that exception would end the chain here.
    try 
    { 
        // True when either of two markers appears anywhere in the text, ignoring case under an
        // ordinal comparison. Starting both searches at index 0 is the same as searching the whole
        // string.
        bool hasOfficeMarkup = content.IndexOf(StringTable.Get(25340), 0, StringComparison.OrdinalIgnoreCase) >= 0
            || content.IndexOf(StringTable.Get(25361), 0, StringComparison.OrdinalIgnoreCase) >= 0;

        // The branches exclude each other. When this flag is true, the else-if test is never
        // evaluated, even if the inner check below fails and nothing is replaced.
        if (hasOfficeMarkup)
        {
            // A second, stricter gate: this IndexOf overload compares case-sensitively under the
            // current culture, unlike the case-insensitive ordinal search above. If the flag is
            // true but this key is absent, the method returns the text unchanged.
            if (content.IndexOf(StringTable.Get(25372), 0) >= 0)
            {
                // Replace is ordinal and case-sensitive, and replacing with an empty string
                // deletes every occurrence. Each step reads the result of the previous one, so
                // order matters. If one step turned A into B and a later step turned B into C, an
                // input A would end as C. Swapping the two steps would leave B.
                content = content.Replace(StringTable.Get(25375), "");
                content = content.Replace(StringTable.Get(25388), StringTable.Get(25401));
                content = content.Replace(StringTable.Get(25404), StringTable.Get(25417));
                content = content.Replace(StringTable.Get(25420), StringTable.Get(25433));
                content = content.Replace(StringTable.Get(25436), StringTable.Get(25449));
                content = content.Replace(StringTable.Get(25452), StringTable.Get(25465));
                content = content.Replace(StringTable.Get(25468), StringTable.Get(25481));
                content = content.Replace(StringTable.Get(25484), StringTable.Get(25497));
                content = content.Replace(StringTable.Get(25500), StringTable.Get(25513));
                content = content.Replace(StringTable.Get(25516), StringTable.Get(25529));
                content = content.Replace(StringTable.Get(25532), StringTable.Get(25545));
                content = content.Replace(StringTable.Get(25548), StringTable.Get(25561));
                content = content.Replace(StringTable.Get(25564), StringTable.Get(25577));
                content = content.Replace(StringTable.Get(25580), "");
                content = content.Replace(StringTable.Get(25593), StringTable.Get(25606));
                content = content.Replace(StringTable.Get(25609), StringTable.Get(25622));
                content = content.Replace(StringTable.Get(25625), StringTable.Get(25638));
                content = content.Replace(StringTable.Get(25641), StringTable.Get(25654));
                content = content.Replace(StringTable.Get(25657), StringTable.Get(25670));
                content = content.Replace(StringTable.Get(25673), StringTable.Get(25686));
                content = content.Replace(StringTable.Get(25689), StringTable.Get(25702));
                content = content.Replace(StringTable.Get(25705), StringTable.Get(25718));
                content = content.Replace(StringTable.Get(25721), StringTable.Get(25734));
                content = content.Replace(StringTable.Get(25737), StringTable.Get(25750));
                content = content.Replace(StringTable.Get(25753), StringTable.Get(25766));
                content = content.Replace(StringTable.Get(25769), StringTable.Get(25782));
                content = content.Replace(StringTable.Get(25785), StringTable.Get(25798));
                content = content.Replace(StringTable.Get(25801), StringTable.Get(25814));
                content = content.Replace(StringTable.Get(25817), StringTable.Get(25830));
                content = content.Replace(StringTable.Get(25833), StringTable.Get(25846));
                content = content.Replace(StringTable.Get(25849), StringTable.Get(25862));
                content = content.Replace(StringTable.Get(25865), StringTable.Get(25878));
                content = content.Replace(StringTable.Get(25881), StringTable.Get(25894));
                content = content.Replace(StringTable.Get(25897), StringTable.Get(25910));
                content = content.Replace(StringTable.Get(25913), StringTable.Get(25926));
                content = content.Replace(StringTable.Get(25929), StringTable.Get(25942));
                content = content.Replace(StringTable.Get(25945), StringTable.Get(25958));
                content = content.Replace(StringTable.Get(25961), StringTable.Get(25974));
                content = content.Replace(StringTable.Get(25977), StringTable.Get(25990));
                content = content.Replace(StringTable.Get(25993), StringTable.Get(26006));
                content = content.Replace(StringTable.Get(26009), StringTable.Get(26022));
                content = content.Replace(StringTable.Get(26025), StringTable.Get(26038));
                content = content.Replace(StringTable.Get(26041), StringTable.Get(26054));
                content = content.Replace(StringTable.Get(26057), StringTable.Get(26070));
                content = content.Replace(StringTable.Get(26073), StringTable.Get(26086));
                content = content.Replace(StringTable.Get(26089), StringTable.Get(26102));
                content = content.Replace(StringTable.Get(26105), StringTable.Get(26118));
                content = content.Replace(StringTable.Get(26121), StringTable.Get(26134));
                content = content.Replace(StringTable.Get(26137), StringTable.Get(26150));
                content = content.Replace(StringTable.Get(26153), StringTable.Get(26166));
                content = content.Replace(StringTable.Get(26169), StringTable.Get(26182));
                content = content.Replace(StringTable.Get(26185), StringTable.Get(26198));
                content = content.Replace(StringTable.Get(26201), StringTable.Get(26214));
                content = content.Replace(StringTable.Get(26217), StringTable.Get(26230));
                content = content.Replace(StringTable.Get(26233), StringTable.Get(26246));
                // A deletion in the middle of the chain. Removing text here can join its neighbors
                // into new sequences that later steps then match, which would not happen if this
                // step ran last.
                content = content.Replace(StringTable.Get(26249), "");
                content = content.Replace(StringTable.Get(26262), StringTable.Get(26275));
                content = content.Replace(StringTable.Get(26278), StringTable.Get(26291));
                content = content.Replace(StringTable.Get(26294), StringTable.Get(26307));
                content = content.Replace(StringTable.Get(26310), StringTable.Get(26323));
                content = content.Replace(StringTable.Get(26326), StringTable.Get(26339));
                content = content.Replace(StringTable.Get(26342), StringTable.Get(26355));
                content = content.Replace(StringTable.Get(26358), StringTable.Get(26371));
                content = content.Replace(StringTable.Get(26374), StringTable.Get(26387));
                content = content.Replace(StringTable.Get(26390), StringTable.Get(26403));
                content = content.Replace(StringTable.Get(26406), StringTable.Get(26419));
                content = content.Replace(StringTable.Get(26422), StringTable.Get(26435));
                content = content.Replace(StringTable.Get(26438), StringTable.Get(26451));
                content = content.Replace(StringTable.Get(26454), StringTable.Get(26467));
                content = content.Replace(StringTable.Get(26470), StringTable.Get(26483));
                content = content.Replace(StringTable.Get(26486), StringTable.Get(26499));
                content = content.Replace(StringTable.Get(26502), StringTable.Get(26515));
                content = content.Replace(StringTable.Get(26518), StringTable.Get(26531));
                content = content.Replace(StringTable.Get(26534), StringTable.Get(26547));
                content = content.Replace(StringTable.Get(26550), StringTable.Get(26563));
                content = content.Replace(StringTable.Get(26566), StringTable.Get(26579));
                content = content.Replace(StringTable.Get(26582), StringTable.Get(26595));
                content = content.Replace(StringTable.Get(26598), StringTable.Get(26611));
                content = content.Replace(StringTable.Get(26614), StringTable.Get(26627));
                content = content.Replace(StringTable.Get(26630), StringTable.Get(26643));
                content = content.Replace(StringTable.Get(26646), StringTable.Get(26659));
                content = content.Replace(StringTable.Get(26662), StringTable.Get(26675));
                content = content.Replace(StringTable.Get(26678), StringTable.Get(26691));
                content = content.Replace(StringTable.Get(26694), StringTable.Get(26707));
                content = content.Replace(StringTable.Get(26710), StringTable.Get(26723));
                content = content.Replace(StringTable.Get(26726), StringTable.Get(26739));
                content = content.Replace(StringTable.Get(26742), StringTable.Get(26755));
                content = content.Replace(StringTable.Get(26758), StringTable.Get(26771));
                content = content.Replace(StringTable.Get(26774), StringTable.Get(26787));
                content = content.Replace(StringTable.Get(26790), StringTable.Get(26803));
                content = content.Replace(StringTable.Get(26806), StringTable.Get(26819));
                content = content.Replace(StringTable.Get(26822), StringTable.Get(26835));
                content = content.Replace(StringTable.Get(26838), StringTable.Get(26851));
                content = content.Replace(StringTable.Get(26854), StringTable.Get(26867));
                content = content.Replace(StringTable.Get(26870), StringTable.Get(26883));
                content = content.Replace(StringTable.Get(26886), StringTable.Get(26899));
                content = content.Replace(StringTable.Get(26902), StringTable.Get(26921));
                content = content.Replace(StringTable.Get(26924), "");
                // Deletes the same StringTable entry that the other chain inserts at several
                // steps.
                content = content.Replace(StringTable.Get(26943), "");
                // Runs last in this chain, so no other replacement in the same call touches its
                // output.
                content = content.Replace(StringTable.Get(4101), StringTable.Get(17403));
            }
        }
        else if (content.IndexOf(StringTable.Get(26946), 0) >= 0)
        {
            // Opens the second chain, taken only when the marker test failed and this chain's key
            // turned up in a case-sensitive, current-culture search. Many steps here map different
            // search strings onto replacement values the first chain also produces, such as 26166
            // and 26182 below.
            content = content.Replace(StringTable.Get(26949), StringTable.Get(26943));
            content = content.Replace(StringTable.Get(26960), StringTable.Get(26166));
            content = content.Replace(StringTable.Get(26971), StringTable.Get(26182));
            content = content.Replace(StringTable.Get(26982), StringTable.Get(26198));
            content = content.Replace(StringTable.Get(26993), StringTable.Get(26214));
            content = content.Replace(StringTable.Get(27004), StringTable.Get(26230));
            content = content.Replace(StringTable.Get(27015), StringTable.Get(26246));
            content = content.Replace(StringTable.Get(27026), StringTable.Get(26275));
            content = content.Replace(StringTable.Get(27037), StringTable.Get(26291));
            content = content.Replace(StringTable.Get(27048), StringTable.Get(26307));
            content = content.Replace(StringTable.Get(27059), StringTable.Get(26323));
            content = content.Replace(StringTable.Get(27070), StringTable.Get(26339));
            content = content.Replace(StringTable.Get(27081), "");
            content = content.Replace(StringTable.Get(27092), StringTable.Get(26403));
            content = content.Replace(StringTable.Get(27103), StringTable.Get(26419));
            content = content.Replace(StringTable.Get(27114), StringTable.Get(26435));
            content = content.Replace(StringTable.Get(27125), StringTable.Get(26451));
            content = content.Replace(StringTable.Get(27136), StringTable.Get(26467));
            content = content.Replace(StringTable.Get(27147), StringTable.Get(26483));
            content = content.Replace(StringTable.Get(27158), "");
            content = content.Replace(StringTable.Get(27169), StringTable.Get(26515));
            content = content.Replace(StringTable.Get(27180), StringTable.Get(26531));
            content = content.Replace(StringTable.Get(27191), StringTable.Get(26038));
            content = content.Replace(StringTable.Get(27202), StringTable.Get(26547));
            content = content.Replace(StringTable.Get(27213), StringTable.Get(26563));
            content = content.Replace(StringTable.Get(27224), StringTable.Get(26579));
            content = content.Replace(StringTable.Get(27235), StringTable.Get(26595));
            content = content.Replace(StringTable.Get(27246), StringTable.Get(26611));
            content = content.Replace(StringTable.Get(27257), StringTable.Get(26627));
            content = content.Replace(StringTable.Get(27268), StringTable.Get(26643));
            content = content.Replace(StringTable.Get(27279), StringTable.Get(26943));
            content = content.Replace(StringTable.Get(27290), StringTable.Get(26675));
            content = content.Replace(StringTable.Get(27301), StringTable.Get(26691));
            content = content.Replace(StringTable.Get(27312), StringTable.Get(26707));
            content = content.Replace(StringTable.Get(27323), StringTable.Get(26723));
            content = content.Replace(StringTable.Get(27334), StringTable.Get(26739));
            content = content.Replace(StringTable.Get(27345), StringTable.Get(26755));
            content = content.Replace(StringTable.Get(27356), "");
            content = content.Replace(StringTable.Get(27367), StringTable.Get(26787));
            content = content.Replace(StringTable.Get(27378), StringTable.Get(26803));
            content = content.Replace(StringTable.Get(27389), StringTable.Get(26819));
            content = content.Replace(StringTable.Get(27400), StringTable.Get(26835));
            content = content.Replace(StringTable.Get(27411), StringTable.Get(26851));
            content = content.Replace(StringTable.Get(27422), StringTable.Get(26899));
            // A run of consecutive deletions. Their relative order matters only where one removal
            // joins text into a match for a later one.
            content = content.Replace(StringTable.Get(27433), "");
            content = content.Replace(StringTable.Get(27444), "");
            content = content.Replace(StringTable.Get(27455), "");
            content = content.Replace(StringTable.Get(27466), "");
            content = content.Replace(StringTable.Get(27477), "");
            content = content.Replace(StringTable.Get(27488), "");
            content = content.Replace(StringTable.Get(27499), "");
            content = content.Replace(StringTable.Get(27510), StringTable.Get(25545));
            content = content.Replace(StringTable.Get(27521), "");
            content = content.Replace(StringTable.Get(27532), "");
            content = content.Replace(StringTable.Get(27543), StringTable.Get(17400));
            content = content.Replace(StringTable.Get(27554), "");
            content = content.Replace(StringTable.Get(27565), "");
            content = content.Replace(StringTable.Get(27576), "");
            content = content.Replace(StringTable.Get(27587), "");
            content = content.Replace(StringTable.Get(27598), "");
            content = content.Replace(StringTable.Get(27609), "");
            content = content.Replace(StringTable.Get(27620), "");
            content = content.Replace(StringTable.Get(27631), "");
            content = content.Replace(StringTable.Get(27642), "");
            content = content.Replace(StringTable.Get(27653), StringTable.Get(25798));
            content = content.Replace(StringTable.Get(27664), "");
            content = content.Replace(StringTable.Get(27675), "");
            content = content.Replace(StringTable.Get(27686), "");
            content = content.Replace(StringTable.Get(27697), StringTable.Get(27708));
            content = content.Replace(StringTable.Get(27711), StringTable.Get(2981));
            content = content.Replace(StringTable.Get(27722), StringTable.Get(27733));
            content = content.Replace(StringTable.Get(27736), StringTable.Get(27747));
            // Produces entry 4101, the same entry the first chain's final step searches for.
            // Within one call that step never runs after this one, because the branches are
            // exclusive.
            content = content.Replace(StringTable.Get(27750), StringTable.Get(4101));
            content = content.Replace(StringTable.Get(27761), StringTable.Get(27772));
            content = content.Replace(StringTable.Get(27777), StringTable.Get(27788));
            content = content.Replace(StringTable.Get(27791), StringTable.Get(27802));
            content = content.Replace(StringTable.Get(27805), StringTable.Get(27816));
            content = content.Replace(StringTable.Get(27819), StringTable.Get(27830));
            content = content.Replace(StringTable.Get(27833), StringTable.Get(27844));
            // The output here is the key the else-if tests for, so the text this chain produces
            // still satisfies its own entry test.
            content = content.Replace(StringTable.Get(27847), StringTable.Get(26946));
            content = content.Replace(StringTable.Get(27858), StringTable.Get(27869));
            content = content.Replace(StringTable.Get(27872), StringTable.Get(27883));
            content = content.Replace(StringTable.Get(27886), StringTable.Get(24094));
            // Writes the key that the first chain's inner check requires. The first chain also
            // needs one of the outer markers to be present.
            content = content.Replace(StringTable.Get(27897), StringTable.Get(25372));
            content = content.Replace(StringTable.Get(27908), StringTable.Get(24097));
            content = content.Replace(StringTable.Get(27919), StringTable.Get(27930));
            content = content.Replace(StringTable.Get(27933), StringTable.Get(27944));
            content = content.Replace(StringTable.Get(27947), StringTable.Get(27958));
            content = content.Replace(StringTable.Get(27961), "");
            content = content.Replace(StringTable.Get(27972), StringTable.Get(27983));
            content = content.Replace(StringTable.Get(27986), StringTable.Get(27997));
            content = content.Replace(StringTable.Get(28000), StringTable.Get(25910));
            content = content.Replace(StringTable.Get(28011), StringTable.Get(28022));
            content = content.Replace(StringTable.Get(28025), StringTable.Get(28036));
            content = content.Replace(StringTable.Get(28039), StringTable.Get(28050));
            content = content.Replace(StringTable.Get(28053), StringTable.Get(28064));
            content = content.Replace(StringTable.Get(28067), StringTable.Get(28078));
            content = content.Replace(StringTable.Get(28081), StringTable.Get(26102));
            // Repeats a pair from earlier in this chain. The first pass already replaced every
            // original match, so this one only changes occurrences created by the replacements in
            // between.
            content = content.Replace(StringTable.Get(27246), StringTable.Get(26611));
            content = content.Replace(StringTable.Get(28092), StringTable.Get(28103));
            content = content.Replace(StringTable.Get(28106), StringTable.Get(28117));
            content = content.Replace(StringTable.Get(28120), StringTable.Get(28131));
            content = content.Replace(StringTable.Get(28134), StringTable.Get(28145));
            content = content.Replace(StringTable.Get(28148), StringTable.Get(28159));
            content = content.Replace(StringTable.Get(28162), StringTable.Get(28173));
            content = content.Replace(StringTable.Get(28176), StringTable.Get(28187));
            content = content.Replace(StringTable.Get(28190), StringTable.Get(28201));
            content = content.Replace(StringTable.Get(28204), StringTable.Get(28215));
            content = content.Replace(StringTable.Get(28218), StringTable.Get(28229));
            content = content.Replace(StringTable.Get(28232), StringTable.Get(26355));
            content = content.Replace(StringTable.Get(28243), StringTable.Get(28254));
            // Repeats a pair from earlier in this chain. The first pass already replaced every
            // original match, so this one only changes occurrences created by the replacements in
            // between.
            content = content.Replace(StringTable.Get(27972), StringTable.Get(27983));
        }
    }
    catch {}
}

	}
}
