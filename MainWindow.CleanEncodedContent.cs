using System;
using System.Windows.Forms;

namespace OLMConverterWizard
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Cleans the message text in place through ref. The caller's variable is reassigned after
		/// every step, so it always holds the latest intermediate text, including when a later step
		/// throws.
		/// </summary>
		private void CleanEncodedContent(ref string content)
		{
			// Every exception is swallowed. A null content fails on the first IndexOf and stays
			// null. A failure partway through leaves content with only the earlier replacements
			// applied, and the caller gets no signal of either case.
			try
			{
				bool skip;
				// The two marker checks are ordinal and case-insensitive. If either marker appears
				// anywhere, the first branch is taken; only when both are absent does the second
				// branch run.
				if (content.IndexOf(EncodedStrings.Get(25340), 0, StringComparison.OrdinalIgnoreCase) < 0)
				{
					skip = content.IndexOf(EncodedStrings.Get(25361), 0, StringComparison.OrdinalIgnoreCase) < 0;
				}
				else
				{
					skip = false;
				}
				// skip starts as "no marker found" and is then reused as the gate inside whichever
				// branch is chosen. In both branches, false means "apply the replacements".
				if (!skip)
				{
					// This gate is ordinal and case-sensitive, unlike the marker checks above.
					// Marked text that lacks this exact-case sequence is returned unchanged.
					skip = content.IndexOf(EncodedStrings.Get(25372), 0) < 0;
					if (!skip)
					{
						// From here on each Replace runs on the output of the one before it, so
						// order matters. A later step can match text an earlier step produced, and
						// an earlier step never sees text a later step introduces. A new entry
						// should go where its input already exists in the text, and it should be
						// checked for any entry below that it would feed. String.Replace with two
						// strings is ordinal and case-sensitive. A replacement of "" deletes every
						// occurrence.
						content = content.Replace(EncodedStrings.Get(25375), "");
						content = content.Replace(EncodedStrings.Get(25388), EncodedStrings.Get(25401));
						content = content.Replace(EncodedStrings.Get(25404), EncodedStrings.Get(25417));
						content = content.Replace(EncodedStrings.Get(25420), EncodedStrings.Get(25433));
						content = content.Replace(EncodedStrings.Get(25436), EncodedStrings.Get(25449));
						content = content.Replace(EncodedStrings.Get(25452), EncodedStrings.Get(25465));
						content = content.Replace(EncodedStrings.Get(25468), EncodedStrings.Get(25481));
						content = content.Replace(EncodedStrings.Get(25484), EncodedStrings.Get(25497));
						content = content.Replace(EncodedStrings.Get(25500), EncodedStrings.Get(25513));
						content = content.Replace(EncodedStrings.Get(25516), EncodedStrings.Get(25529));
						content = content.Replace(EncodedStrings.Get(25532), EncodedStrings.Get(25545));
						content = content.Replace(EncodedStrings.Get(25548), EncodedStrings.Get(25561));
						content = content.Replace(EncodedStrings.Get(25564), EncodedStrings.Get(25577));
						content = content.Replace(EncodedStrings.Get(25580), "");
						content = content.Replace(EncodedStrings.Get(25593), EncodedStrings.Get(25606));
						content = content.Replace(EncodedStrings.Get(25609), EncodedStrings.Get(25622));
						// Many of the replacement values in this branch (for example those from
						// 26166 to 26899) are also the targets of the second branch. Changing one
						// of these values changes the output of both branches.
						content = content.Replace(EncodedStrings.Get(25625), EncodedStrings.Get(25638));
						content = content.Replace(EncodedStrings.Get(25641), EncodedStrings.Get(25654));
						content = content.Replace(EncodedStrings.Get(25657), EncodedStrings.Get(25670));
						content = content.Replace(EncodedStrings.Get(25673), EncodedStrings.Get(25686));
						content = content.Replace(EncodedStrings.Get(25689), EncodedStrings.Get(25702));
						content = content.Replace(EncodedStrings.Get(25705), EncodedStrings.Get(25718));
						content = content.Replace(EncodedStrings.Get(25721), EncodedStrings.Get(25734));
						content = content.Replace(EncodedStrings.Get(25737), EncodedStrings.Get(25750));
						content = content.Replace(EncodedStrings.Get(25753), EncodedStrings.Get(25766));
						content = content.Replace(EncodedStrings.Get(25769), EncodedStrings.Get(25782));
						content = content.Replace(EncodedStrings.Get(25785), EncodedStrings.Get(25798));
						content = content.Replace(EncodedStrings.Get(25801), EncodedStrings.Get(25814));
						content = content.Replace(EncodedStrings.Get(25817), EncodedStrings.Get(25830));
						content = content.Replace(EncodedStrings.Get(25833), EncodedStrings.Get(25846));
						content = content.Replace(EncodedStrings.Get(25849), EncodedStrings.Get(25862));
						content = content.Replace(EncodedStrings.Get(25865), EncodedStrings.Get(25878));
						content = content.Replace(EncodedStrings.Get(25881), EncodedStrings.Get(25894));
						content = content.Replace(EncodedStrings.Get(25897), EncodedStrings.Get(25910));
						content = content.Replace(EncodedStrings.Get(25913), EncodedStrings.Get(25926));
						content = content.Replace(EncodedStrings.Get(25929), EncodedStrings.Get(25942));
						content = content.Replace(EncodedStrings.Get(25945), EncodedStrings.Get(25958));
						content = content.Replace(EncodedStrings.Get(25961), EncodedStrings.Get(25974));
						content = content.Replace(EncodedStrings.Get(25977), EncodedStrings.Get(25990));
						content = content.Replace(EncodedStrings.Get(25993), EncodedStrings.Get(26006));
						content = content.Replace(EncodedStrings.Get(26009), EncodedStrings.Get(26022));
						content = content.Replace(EncodedStrings.Get(26025), EncodedStrings.Get(26038));
						content = content.Replace(EncodedStrings.Get(26041), EncodedStrings.Get(26054));
						content = content.Replace(EncodedStrings.Get(26057), EncodedStrings.Get(26070));
						content = content.Replace(EncodedStrings.Get(26073), EncodedStrings.Get(26086));
						content = content.Replace(EncodedStrings.Get(26089), EncodedStrings.Get(26102));
						content = content.Replace(EncodedStrings.Get(26105), EncodedStrings.Get(26118));
						content = content.Replace(EncodedStrings.Get(26121), EncodedStrings.Get(26134));
						content = content.Replace(EncodedStrings.Get(26137), EncodedStrings.Get(26150));
						content = content.Replace(EncodedStrings.Get(26153), EncodedStrings.Get(26166));
						content = content.Replace(EncodedStrings.Get(26169), EncodedStrings.Get(26182));
						content = content.Replace(EncodedStrings.Get(26185), EncodedStrings.Get(26198));
						content = content.Replace(EncodedStrings.Get(26201), EncodedStrings.Get(26214));
						content = content.Replace(EncodedStrings.Get(26217), EncodedStrings.Get(26230));
						content = content.Replace(EncodedStrings.Get(26233), EncodedStrings.Get(26246));
						content = content.Replace(EncodedStrings.Get(26249), "");
						content = content.Replace(EncodedStrings.Get(26262), EncodedStrings.Get(26275));
						content = content.Replace(EncodedStrings.Get(26278), EncodedStrings.Get(26291));
						content = content.Replace(EncodedStrings.Get(26294), EncodedStrings.Get(26307));
						content = content.Replace(EncodedStrings.Get(26310), EncodedStrings.Get(26323));
						content = content.Replace(EncodedStrings.Get(26326), EncodedStrings.Get(26339));
						content = content.Replace(EncodedStrings.Get(26342), EncodedStrings.Get(26355));
						content = content.Replace(EncodedStrings.Get(26358), EncodedStrings.Get(26371));
						content = content.Replace(EncodedStrings.Get(26374), EncodedStrings.Get(26387));
						content = content.Replace(EncodedStrings.Get(26390), EncodedStrings.Get(26403));
						content = content.Replace(EncodedStrings.Get(26406), EncodedStrings.Get(26419));
						content = content.Replace(EncodedStrings.Get(26422), EncodedStrings.Get(26435));
						content = content.Replace(EncodedStrings.Get(26438), EncodedStrings.Get(26451));
						content = content.Replace(EncodedStrings.Get(26454), EncodedStrings.Get(26467));
						content = content.Replace(EncodedStrings.Get(26470), EncodedStrings.Get(26483));
						content = content.Replace(EncodedStrings.Get(26486), EncodedStrings.Get(26499));
						content = content.Replace(EncodedStrings.Get(26502), EncodedStrings.Get(26515));
						content = content.Replace(EncodedStrings.Get(26518), EncodedStrings.Get(26531));
						content = content.Replace(EncodedStrings.Get(26534), EncodedStrings.Get(26547));
						content = content.Replace(EncodedStrings.Get(26550), EncodedStrings.Get(26563));
						content = content.Replace(EncodedStrings.Get(26566), EncodedStrings.Get(26579));
						content = content.Replace(EncodedStrings.Get(26582), EncodedStrings.Get(26595));
						content = content.Replace(EncodedStrings.Get(26598), EncodedStrings.Get(26611));
						content = content.Replace(EncodedStrings.Get(26614), EncodedStrings.Get(26627));
						content = content.Replace(EncodedStrings.Get(26630), EncodedStrings.Get(26643));
						content = content.Replace(EncodedStrings.Get(26646), EncodedStrings.Get(26659));
						content = content.Replace(EncodedStrings.Get(26662), EncodedStrings.Get(26675));
						content = content.Replace(EncodedStrings.Get(26678), EncodedStrings.Get(26691));
						content = content.Replace(EncodedStrings.Get(26694), EncodedStrings.Get(26707));
						content = content.Replace(EncodedStrings.Get(26710), EncodedStrings.Get(26723));
						content = content.Replace(EncodedStrings.Get(26726), EncodedStrings.Get(26739));
						content = content.Replace(EncodedStrings.Get(26742), EncodedStrings.Get(26755));
						content = content.Replace(EncodedStrings.Get(26758), EncodedStrings.Get(26771));
						content = content.Replace(EncodedStrings.Get(26774), EncodedStrings.Get(26787));
						content = content.Replace(EncodedStrings.Get(26790), EncodedStrings.Get(26803));
						content = content.Replace(EncodedStrings.Get(26806), EncodedStrings.Get(26819));
						content = content.Replace(EncodedStrings.Get(26822), EncodedStrings.Get(26835));
						content = content.Replace(EncodedStrings.Get(26838), EncodedStrings.Get(26851));
						content = content.Replace(EncodedStrings.Get(26854), EncodedStrings.Get(26867));
						content = content.Replace(EncodedStrings.Get(26870), EncodedStrings.Get(26883));
						content = content.Replace(EncodedStrings.Get(26886), EncodedStrings.Get(26899));
						content = content.Replace(EncodedStrings.Get(26902), EncodedStrings.Get(26921));
						content = content.Replace(EncodedStrings.Get(26924), "");
						content = content.Replace(EncodedStrings.Get(26943), "");
						// This step runs last in the branch, so it also acts on any occurrences of
						// its search sequence that the steps above produced.
						content = content.Replace(EncodedStrings.Get(4101), EncodedStrings.Get(17403));
					}
				}
				else
				{
					// Like the gate in the first branch, the sequence may occur anywhere, index 0
					// included. Text without it is left unchanged. The comparison is ordinal and
					// case-sensitive.
					skip = content.IndexOf(EncodedStrings.Get(26946), 0) < 0;
					if (!skip)
					{
						// As in the first branch, these steps run in a fixed order, and each one
						// sees the result of all the steps before it. Most of the search sequences
						// here are distinct from those in the first branch, but their replacements
						// reuse first-branch values, so both branches map onto the same plain
						// text.
						content = content.Replace(EncodedStrings.Get(26949), EncodedStrings.Get(26943));
						content = content.Replace(EncodedStrings.Get(26960), EncodedStrings.Get(26166));
						content = content.Replace(EncodedStrings.Get(26971), EncodedStrings.Get(26182));
						content = content.Replace(EncodedStrings.Get(26982), EncodedStrings.Get(26198));
						content = content.Replace(EncodedStrings.Get(26993), EncodedStrings.Get(26214));
						content = content.Replace(EncodedStrings.Get(27004), EncodedStrings.Get(26230));
						content = content.Replace(EncodedStrings.Get(27015), EncodedStrings.Get(26246));
						content = content.Replace(EncodedStrings.Get(27026), EncodedStrings.Get(26275));
						content = content.Replace(EncodedStrings.Get(27037), EncodedStrings.Get(26291));
						content = content.Replace(EncodedStrings.Get(27048), EncodedStrings.Get(26307));
						content = content.Replace(EncodedStrings.Get(27059), EncodedStrings.Get(26323));
						content = content.Replace(EncodedStrings.Get(27070), EncodedStrings.Get(26339));
						content = content.Replace(EncodedStrings.Get(27081), "");
						content = content.Replace(EncodedStrings.Get(27092), EncodedStrings.Get(26403));
						content = content.Replace(EncodedStrings.Get(27103), EncodedStrings.Get(26419));
						content = content.Replace(EncodedStrings.Get(27114), EncodedStrings.Get(26435));
						content = content.Replace(EncodedStrings.Get(27125), EncodedStrings.Get(26451));
						content = content.Replace(EncodedStrings.Get(27136), EncodedStrings.Get(26467));
						content = content.Replace(EncodedStrings.Get(27147), EncodedStrings.Get(26483));
						content = content.Replace(EncodedStrings.Get(27158), "");
						content = content.Replace(EncodedStrings.Get(27169), EncodedStrings.Get(26515));
						content = content.Replace(EncodedStrings.Get(27180), EncodedStrings.Get(26531));
						content = content.Replace(EncodedStrings.Get(27191), EncodedStrings.Get(26038));
						content = content.Replace(EncodedStrings.Get(27202), EncodedStrings.Get(26547));
						content = content.Replace(EncodedStrings.Get(27213), EncodedStrings.Get(26563));
						content = content.Replace(EncodedStrings.Get(27224), EncodedStrings.Get(26579));
						content = content.Replace(EncodedStrings.Get(27235), EncodedStrings.Get(26595));
						content = content.Replace(EncodedStrings.Get(27246), EncodedStrings.Get(26611));
						content = content.Replace(EncodedStrings.Get(27257), EncodedStrings.Get(26627));
						content = content.Replace(EncodedStrings.Get(27268), EncodedStrings.Get(26643));
						content = content.Replace(EncodedStrings.Get(27279), EncodedStrings.Get(26943));
						content = content.Replace(EncodedStrings.Get(27290), EncodedStrings.Get(26675));
						content = content.Replace(EncodedStrings.Get(27301), EncodedStrings.Get(26691));
						content = content.Replace(EncodedStrings.Get(27312), EncodedStrings.Get(26707));
						content = content.Replace(EncodedStrings.Get(27323), EncodedStrings.Get(26723));
						content = content.Replace(EncodedStrings.Get(27334), EncodedStrings.Get(26739));
						content = content.Replace(EncodedStrings.Get(27345), EncodedStrings.Get(26755));
						content = content.Replace(EncodedStrings.Get(27356), "");
						content = content.Replace(EncodedStrings.Get(27367), EncodedStrings.Get(26787));
						content = content.Replace(EncodedStrings.Get(27378), EncodedStrings.Get(26803));
						content = content.Replace(EncodedStrings.Get(27389), EncodedStrings.Get(26819));
						content = content.Replace(EncodedStrings.Get(27400), EncodedStrings.Get(26835));
						content = content.Replace(EncodedStrings.Get(27411), EncodedStrings.Get(26851));
						content = content.Replace(EncodedStrings.Get(27422), EncodedStrings.Get(26899));
						// This block of steps only deletes. Each listed sequence is removed
						// wherever it occurs, and nothing is put in its place.
						content = content.Replace(EncodedStrings.Get(27433), "");
						content = content.Replace(EncodedStrings.Get(27444), "");
						content = content.Replace(EncodedStrings.Get(27455), "");
						content = content.Replace(EncodedStrings.Get(27466), "");
						content = content.Replace(EncodedStrings.Get(27477), "");
						content = content.Replace(EncodedStrings.Get(27488), "");
						content = content.Replace(EncodedStrings.Get(27499), "");
						content = content.Replace(EncodedStrings.Get(27510), EncodedStrings.Get(25545));
						content = content.Replace(EncodedStrings.Get(27521), "");
						content = content.Replace(EncodedStrings.Get(27532), "");
						// This replacement value is not one of the first branch's targets.
						// Changing it affects only this branch.
						content = content.Replace(EncodedStrings.Get(27543), EncodedStrings.Get(17400));
						content = content.Replace(EncodedStrings.Get(27554), "");
						content = content.Replace(EncodedStrings.Get(27565), "");
						content = content.Replace(EncodedStrings.Get(27576), "");
						content = content.Replace(EncodedStrings.Get(27587), "");
						content = content.Replace(EncodedStrings.Get(27598), "");
						content = content.Replace(EncodedStrings.Get(27609), "");
						content = content.Replace(EncodedStrings.Get(27620), "");
						content = content.Replace(EncodedStrings.Get(27631), "");
						content = content.Replace(EncodedStrings.Get(27642), "");
						content = content.Replace(EncodedStrings.Get(27653), EncodedStrings.Get(25798));
						content = content.Replace(EncodedStrings.Get(27664), "");
						content = content.Replace(EncodedStrings.Get(27675), "");
						content = content.Replace(EncodedStrings.Get(27686), "");
						content = content.Replace(EncodedStrings.Get(27697), EncodedStrings.Get(27708));
						content = content.Replace(EncodedStrings.Get(27711), EncodedStrings.Get(2981));
						content = content.Replace(EncodedStrings.Get(27722), EncodedStrings.Get(27733));
						content = content.Replace(EncodedStrings.Get(27736), EncodedStrings.Get(27747));
						// This step produces the same sequence that the last step of the first
						// branch searches for. Text cleaned here is never passed through that
						// step, so the sequence stays in the output.
						content = content.Replace(EncodedStrings.Get(27750), EncodedStrings.Get(4101));
						content = content.Replace(EncodedStrings.Get(27761), EncodedStrings.Get(27772));
						content = content.Replace(EncodedStrings.Get(27777), EncodedStrings.Get(27788));
						content = content.Replace(EncodedStrings.Get(27791), EncodedStrings.Get(27802));
						content = content.Replace(EncodedStrings.Get(27805), EncodedStrings.Get(27816));
						content = content.Replace(EncodedStrings.Get(27819), EncodedStrings.Get(27830));
						content = content.Replace(EncodedStrings.Get(27833), EncodedStrings.Get(27844));
						// This step produces the same sequence this branch's gate looks for. The gate
						// has already been evaluated, so this has no effect on whether this branch
						// runs.
						content = content.Replace(EncodedStrings.Get(27847), EncodedStrings.Get(26946));
						content = content.Replace(EncodedStrings.Get(27858), EncodedStrings.Get(27869));
						content = content.Replace(EncodedStrings.Get(27872), EncodedStrings.Get(27883));
						content = content.Replace(EncodedStrings.Get(27886), EncodedStrings.Get(24094));
						// This step produces the case-sensitive gate sequence of the first branch.
						// Because each call cleans the text only once, that sequence stays in the
						// output.
						content = content.Replace(EncodedStrings.Get(27897), EncodedStrings.Get(25372));
						content = content.Replace(EncodedStrings.Get(27908), EncodedStrings.Get(24097));
						content = content.Replace(EncodedStrings.Get(27919), EncodedStrings.Get(27930));
						content = content.Replace(EncodedStrings.Get(27933), EncodedStrings.Get(27944));
						content = content.Replace(EncodedStrings.Get(27947), EncodedStrings.Get(27958));
						content = content.Replace(EncodedStrings.Get(27961), "");
						content = content.Replace(EncodedStrings.Get(27972), EncodedStrings.Get(27983));
						content = content.Replace(EncodedStrings.Get(27986), EncodedStrings.Get(27997));
						content = content.Replace(EncodedStrings.Get(28000), EncodedStrings.Get(25910));
						content = content.Replace(EncodedStrings.Get(28011), EncodedStrings.Get(28022));
						content = content.Replace(EncodedStrings.Get(28025), EncodedStrings.Get(28036));
						content = content.Replace(EncodedStrings.Get(28039), EncodedStrings.Get(28050));
						content = content.Replace(EncodedStrings.Get(28053), EncodedStrings.Get(28064));
						content = content.Replace(EncodedStrings.Get(28067), EncodedStrings.Get(28078));
						content = content.Replace(EncodedStrings.Get(28081), EncodedStrings.Get(26102));
						// This step repeats an earlier one with the same values. Running it again
						// here catches occurrences created by the steps in between.
						content = content.Replace(EncodedStrings.Get(27246), EncodedStrings.Get(26611));
						content = content.Replace(EncodedStrings.Get(28092), EncodedStrings.Get(28103));
						content = content.Replace(EncodedStrings.Get(28106), EncodedStrings.Get(28117));
						content = content.Replace(EncodedStrings.Get(28120), EncodedStrings.Get(28131));
						content = content.Replace(EncodedStrings.Get(28134), EncodedStrings.Get(28145));
						content = content.Replace(EncodedStrings.Get(28148), EncodedStrings.Get(28159));
						content = content.Replace(EncodedStrings.Get(28162), EncodedStrings.Get(28173));
						content = content.Replace(EncodedStrings.Get(28176), EncodedStrings.Get(28187));
						content = content.Replace(EncodedStrings.Get(28190), EncodedStrings.Get(28201));
						content = content.Replace(EncodedStrings.Get(28204), EncodedStrings.Get(28215));
						content = content.Replace(EncodedStrings.Get(28218), EncodedStrings.Get(28229));
						content = content.Replace(EncodedStrings.Get(28232), EncodedStrings.Get(26355));
						content = content.Replace(EncodedStrings.Get(28243), EncodedStrings.Get(28254));
						// This step repeats an earlier one with the same values. Because it runs
						// last, it also catches occurrences produced by the steps after its first run.
						content = content.Replace(EncodedStrings.Get(27972), EncodedStrings.Get(27983));
					}
				}
			}
			catch
			{
			}
		}
	}
}
