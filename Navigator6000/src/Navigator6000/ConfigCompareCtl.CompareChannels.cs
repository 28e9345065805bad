/*
 * Builds the Channels section of a configuration difference tree by comparing the channel array of
 * m_StartConfig with the channel array of m_EndConfig. Channels are paired by equal Number, not by
 * array position. For each pair, every setting goes through CompairString, and a field becomes a
 * row through AddChild only when the result is not NoChange. Rows are grouped under a per-channel
 * node, with nested Point, Scale, Filter, Span, Offset, GatedTimer, Totalize, MovingAvg, BTU and
 * MinMaxAvg nodes, and each of these is attached only when it gained children. Start channels with
 * no partner are reported as missing, end channels never paired are reported as new in blue, and
 * the Channels node reaches cfgDifftreeView only when it has something to show.
 */
namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.Reflection;

	public partial class ConfigCompareCtl : System.Windows.Forms.UserControl
	{
		#region Compare Tree
		/// <summary>
		/// Needs both m_StartConfig and m_EndConfig loaded with Channels.Channel arrays before the
		/// call. It works in three passes. The first walks the start channels, compares each one
		/// with its partner and strikes paired end indices off a list. The second walks the end
		/// indices still on that list. The last attaches the finished subtree. Nothing is returned.
		/// Because the last step appends, calling it again while differences exist adds a second
		/// Channels node to the view.
		/// </summary>
		private void CompareChannels()
		{
			// wk3 walks the start array and wk2 walks the end array, and being bytes they hold
			// indices 0 through 255. After the inner search, wk2 is read again only when chgIt is
			// true, so at that point it is the index of the matched end channel.
			byte wk2, wk3;
			// wk1 has two jobs: it first seeds alist with every end index, and later walks
			// whatever indices remain in alist after pairing.
			int wk1;
			// chgIt records whether the current start channel found an end channel with the same
			// Number. It chooses between the field-by-field comparison and the missing-channel
			// row, and later decides whether a Number row is inserted.
			bool chgIt = false;
			// strOld carries the CompairString result for the current field and strNew holds the
			// end configuration's value; both are overwritten for every field.
			string strOld, strNew;
			// strSection holds the start configuration's value for the field being compared, and
			// it is passed to AddChild as the fourth argument.
			string strSection;

			// Root of this section's subtree; every per-channel node hangs under it, whether the
			// channel changed, is missing or is new.
			TreeNode sNode = new TreeNode("Channels");
			// alist holds the end-channel indices not yet paired with a start channel. It starts
			// full, and each successful match removes one index, so any index left after the first
			// pass belongs to an end channel whose Number no start channel has.
			ArrayList alist = new ArrayList(m_EndConfig.Channels.Channel.Length);

			// An ArrayList created with a capacity argument reports that value as Capacity, and
			// adding up to that many items does not grow it, so this loop adds exactly one entry
			// per end channel. For an end array of 4 channels, alist becomes 0, 1, 2, 3; for an
			// empty end array it stays empty.
			for(wk1 = 0; wk1 < alist.Capacity; wk1++)
			{
				// Entries are stored as boxed bytes so that Remove(wk2), which passes a byte,
				// finds them by value equality, and so that the (byte) unbox in the added-channel
				// pass succeeds. A boxed int with the same number would not compare equal to a
				// boxed byte.
				alist.Add((byte)wk1);
			}

			// First pass: each start channel is looked up in the end array by Number. The outcome
			// is a change subtree, a missing-channel row, or nothing when the matched channel has
			// no differences.
			for(wk3 = 0; wk3 < m_StartConfig.Channels.Channel.Length; wk3++)
			{
				// Reset for each start channel so that a match found for the previous channel
				// cannot carry over to this one.
				chgIt = false;
				// Slots whose Number equals NullString are skipped and produce no node. The same
				// test guards the added-channel pass, so such slots are reported on neither side.
				if(m_StartConfig.Channels.Channel[wk3].Number != NullString)
				{
					// If the Channels are the same then see if any changes have been made.
					for(wk2 = 0; wk2 < m_EndConfig.Channels.Channel.Length; wk2++)
					{
						// Pairing uses Number only. The search always starts at end index 0, so if
						// several end channels share a Number, every start channel with that
						// Number pairs with the first of them.
						if(m_EndConfig.Channels.Channel[wk2].Number == m_StartConfig.Channels.Channel[wk3].Number)
						{
							// Setting chgIt here, before the break, is what sends this start
							// channel into the comparison branch instead of the missing-channel
							// row.
							chgIt = true;
							// Strikes the paired end index from the pending list. ArrayList.Remove
							// does nothing when the value is absent, so a second start channel
							// pairing with the same end index leaves the list unchanged, and a
							// later end channel sharing that Number stays listed and is reported
							// as new.
							alist.Remove(wk2);
							// Leaving at once keeps wk2 on the match. If the loop ran to
							// completion, wk2 would equal the end array length, and every later
							// m_EndConfig.Channels.Channel[wk2] read would be out of range.
							break;
						}
					}
					// Per-channel node labelled with the AlarmsAlarmChannel constant. It is built
					// for every start channel whose Number is not NullString, but it is attached
					// to sNode only if it ends up with children.
					TreeNode tNode = new TreeNode(AlarmsAlarmChannel);
					// Matched branch, which compares start channel wk3 with end channel wk2. Every
					// field follows the same steps: read both values, ask CompairString for a
					// result, add a row only when that result is not NoChange, then clear strOld.
					if(chgIt)
					{
						#region Settings
						// Settings
						strSection = m_StartConfig.Channels.Channel[wk3].Enable;
						// The end value comes from wk2, the matched channel, which may sit at a
						// different array position from wk3 in the start configuration.
						strNew = m_EndConfig.Channels.Channel[wk2].Enable;
						// Only whether the result equals NoChange matters here; any other result
						// is passed unchanged to AddChild as its third argument.
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							// AddChild receives, in this order, the target collection, the row
							// label, the CompairString result, the start value and the end value;
							// every field row in this method uses that argument order.
							AddChild(tNode.Nodes, "Enable", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Type;
						strNew = m_EndConfig.Channels.Channel[wk2].Type;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, "Type", strOld, strSection, strNew);
						}
						strOld = "";

						// Engineering units are compared as the stored strings. No conversion
						// happens in this method, so whether two values count as different is
						// decided entirely by CompairString.
						strSection = m_StartConfig.Channels.Channel[wk3].EngUnits;
						strNew = m_EndConfig.Channels.Channel[wk2].EngUnits;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							// Labels mix string literals and class constants such as
							// ChannelsChannelEngUnits; whichever is passed becomes the row text.
							AddChild(tNode.Nodes, ChannelsChannelEngUnits, strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Tag;
						strNew = m_EndConfig.Channels.Channel[wk2].Tag;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, ChannelsChannelTag, strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Format;
						strNew = m_EndConfig.Channels.Channel[wk2].Format;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, ChannelsChannelFormat, strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].OutFmt;
						strNew = m_EndConfig.Channels.Channel[wk2].OutFmt;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, ChannelsChannelOutFmt, strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].AlarmEnable;
						strNew = m_EndConfig.Channels.Channel[wk2].AlarmEnable;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, ChannelsChannelAlarmEnable, strOld, strSection, strNew);
						}
						strOld = "";

						// PenColor and BackColor are separate rows, so changing one colour of a
						// channel shows a single row, not both.
						strSection = m_StartConfig.Channels.Channel[wk3].PenColor;
						strNew = m_EndConfig.Channels.Channel[wk2].PenColor;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, ChannelsChannelPenColor, strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].BackColor;
						strNew = m_EndConfig.Channels.Channel[wk2].BackColor;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, ChannelsChannelBackColor, strOld, strSection, strNew);
						}
						strOld = "";

						// Low, Mid and Hi are compared independently, so moving one threshold
						// produces exactly one row under the channel.
						strSection = m_StartConfig.Channels.Channel[wk3].Low;
						strNew = m_EndConfig.Channels.Channel[wk2].Low;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, ChannelsChannelLow, strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Mid;
						strNew = m_EndConfig.Channels.Channel[wk2].Mid;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, ChannelsChannelMid, strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Hi;
						strNew = m_EndConfig.Channels.Channel[wk2].Hi;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							// ChannelsChannelHigh labels this Hi row and also the InputScale and
							// OutputScale rows further down, so changing that constant relabels
							// all three.
							AddChild(tNode.Nodes, ChannelsChannelHigh, strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].NegEdgeTrig;
						strNew = m_EndConfig.Channels.Channel[wk2].NegEdgeTrig;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, "NegEdgeTrig", strOld, strSection, strNew);
						}
						strOld = "";

						// TcompType and TcompRefChan sit next to each other, yet each yields its
						// own row, so a change of reference channel alone shows only the TcRefChan
						// row.
						strSection = m_StartConfig.Channels.Channel[wk3].TcompType;
						strNew = m_EndConfig.Channels.Channel[wk2].TcompType;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(tNode.Nodes, "TcompType", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].TcompRefChan;
						strNew = m_EndConfig.Channels.Channel[wk2].TcompRefChan;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							// The row text TcRefChan differs from the property TcompRefChan; the
							// label is display text only and does not affect which values are
							// compared.
							AddChild(tNode.Nodes, "TcRefChan", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].ReportOnCmd;
						strNew = m_EndConfig.Channels.Channel[wk2].ReportOnCmd;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							// ReportOnCmd is the last channel-level setting. All of these rows go
							// directly into tNode, ahead of the Point subtree, which is attached
							// after all of its own groups are built.
							AddChild(tNode.Nodes, "ReportOnCmd", strOld, strSection, strNew);
						}
						#endregion Settings

						#region Point
						// Start of Configuration.Channels[].Point
						#region Point Node Start
						TreeNode ptNode = new TreeNode("Point");

						// Point fields use the same pattern, but their rows go into ptNode instead
						// of tNode, so they appear one level deeper in the tree.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Type;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Type;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "Type", strOld, strSection, strNew);
						}
						strOld = "";

						// FieldSize, like every value here, is compared as text, so any numeric
						// meaning it has is not interpreted in this method.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.FieldSize;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.FieldSize;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "FieldSize", strOld, strSection, strNew);
						}
						strOld = "";
						
						// The DegC property is shown under the label DegTypeC.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.DegC;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.DegC;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "DegTypeC", strOld, strSection, strNew);
						}
						strOld = "";
						
						strSection = m_StartConfig.Channels.Channel[wk3].Point.ExcCurrent;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.ExcCurrent;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "ExcCurrent", strOld, strSection, strNew);
						}
						strOld = "";
						
						// Equation and SourceEquation are different properties and get separate
						// rows with their own labels.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Equation;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Equation;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "Equation", strOld, strSection, strNew);
						}
						strOld = "";
						
						// SourceEquation, SourceCondition, SourceFalse, SourceTrue,
						// FinalCondition, FinalFalse and FinalTrue each get their own row, so a
						// change in one of them shows alone.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.SourceEquation;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.SourceEquation;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "SourceEquation", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.SourceCondition;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.SourceCondition;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "SourceCondition", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.SourceFalse;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.SourceFalse;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "SourceFalse", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.SourceTrue;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.SourceTrue;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "SourceTrue", strOld, strSection, strNew);
						}
						strOld = "";
						
						strSection = m_StartConfig.Channels.Channel[wk3].Point.FinalCondition;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.FinalCondition;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "FinalCondition", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.FinalFalse;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.FinalFalse;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "FinalFalse", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.FinalTrue;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.FinalTrue;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "FinalTrue", strOld, strSection, strNew);
						}
						strOld = "";
						
						// F1 through F6 are six independent fields. Each one is compared and
						// reported separately, and an unchanged one adds nothing.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.F1;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.F1;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "F1", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.F2;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.F2;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "F2", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.F3;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.F3;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "F3", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.F4;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.F4;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "F4", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.F5;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.F5;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "F5", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.F6;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.F6;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "F6", strOld, strSection, strNew);
						}
						strOld = "";

						// Cx, Cy, Cz, Ci, Cj and Ck follow in that order, which is also the order
						// of their rows under ptNode when several differ.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Cx;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Cx;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "Cx", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Cy;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Cy;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "Cy", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Cz;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Cz;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "Cz", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Ci;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Ci;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "Ci", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Cj;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Cj;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "Cj", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Ck;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Ck;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(ptNode.Nodes, "Ck", strOld, strSection, strNew);
						}
						strOld = "";
						#endregion Point Node Start

						#region Point Scale
						// Start of Configuration.Channels[].Point.Scale
						TreeNode scaleNode = new TreeNode(ChannelsChannelScale);
						// Input and Output are built as separate children of scaleNode so that
						// each side's offset and scale rows stay apart; both label the offset Lo
						// and the scale ChannelsChannelHigh.
						TreeNode inscaleNode = new TreeNode("Input");

						// InputOffset is shown as Lo, and InputScale, compared next, is shown
						// under the ChannelsChannelHigh constant.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Scale.InputOffset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Scale.InputOffset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(inscaleNode.Nodes, "Lo", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Scale.InputScale;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Scale.InputScale;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(inscaleNode.Nodes, ChannelsChannelHigh, strOld, strSection, strNew);
						}
						strOld = "";

						// Empty groups are dropped at every level: Input is attached only if one
						// of its two fields changed, and scaleNode only if Input or Output was
						// attached.
						if(inscaleNode.Nodes.Count > 0)
						{
							scaleNode.Nodes.Add(inscaleNode);
						}

						// Output is built exactly like Input from OutputOffset and OutputScale. It
						// is created even when unused and simply discarded if it stays empty.
						TreeNode outscaleNode = new TreeNode("Output");
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Scale.OutputOffset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Scale.OutputOffset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(outscaleNode.Nodes, "Lo", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Scale.OutputScale;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Scale.OutputScale;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(outscaleNode.Nodes, ChannelsChannelHigh, strOld, strSection, strNew);
						}
						strOld = "";

						if(outscaleNode.Nodes.Count > 0)
						{
							scaleNode.Nodes.Add(outscaleNode);
						}
						// Example: if only OutputScale differs, the tree becomes Point, then the
						// Scale node, then Output with one row, and no Input node appears.
						if(scaleNode.Nodes.Count > 0)
						{
							// scaleNode is added to ptNode before Filter, Span and the other
							// groups, so when it is present it is the first group below the plain
							// Point rows.
							ptNode.Nodes.Add(scaleNode);
						}
						// End of Configuration.Channels[].Point.Scale
						#endregion Point Scale

						#region Point Filter
						// Start of Configuration.Channels[].Point.Filter
						TreeNode filterNode = new TreeNode("Filter");

						// Filter compares two fields, Enable and Value. The node is attached only
						// if at least one of them differs.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Filter.Enable;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Filter.Enable;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(filterNode.Nodes, "Enable", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Filter.Value;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Filter.Value;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(filterNode.Nodes, "Value", strOld, strSection, strNew);
						}
						strOld = "";

						if(filterNode.Nodes.Count > 0)
						{
							ptNode.Nodes.Add(filterNode);
						}
						// End of Configuration.Channels[].Point.Filter
						#endregion Point Filter

						#region Point Span
						// Start of Configuration.Channels[].Point.Span
						TreeNode spanNode = new TreeNode("Span");

						// Span has only one field, so the Span node appears exactly when
						// Span.Value differs and then always holds one row.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Span.Value;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Span.Value;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(spanNode.Nodes, "Value", strOld, strSection, strNew);
						}
						strOld = "";

						if(spanNode.Nodes.Count > 0)
						{
							ptNode.Nodes.Add(spanNode);
						}
						// End of Configuration.Channels[].Point.Span
						#endregion Point Span
						
						#region Point Offset
						// Start of Configuration.Channels[].Point.Offset
						TreeNode peakoffNode = new TreeNode("Offset");

						// peakoffNode is shown with the text Offset and, like Span, holds at most
						// the single Value row.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Offset.Value;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Offset.Value;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(peakoffNode.Nodes, "Value", strOld, strSection, strNew);
						}
						strOld = "";

						if(peakoffNode.Nodes.Count > 0)
						{
							ptNode.Nodes.Add(peakoffNode);
						}
						// End of Configuration.Channels[].Point.Offset
						#endregion Point Offset

						#region Point GatedTimer
						// Start of Configuration.Channels[].Point.GatedTimer
						TreeNode gatedNode = new TreeNode("GatedTimer");

						// GatedTimer rows collect in gatedNode, which joins ptNode only if at
						// least one of its ten fields changed.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.AutoReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.AutoReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "AutoReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.ExtReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.ExtReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "ExtReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.BasePoint;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.BasePoint;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "BasePoint", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.ResetPrint;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.ResetPrint;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "ResetPrint", strOld, strSection, strNew);
						}
						strOld = "";

						// Days, Hours, Minutes and Seconds are four separate strings, so a change
						// in one unit shows only that unit's row, with no combined duration.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.Days;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.Days;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "Days", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.Hours;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.Hours;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "Hours", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.Minutes;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.Minutes;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "Minutes", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.Seconds;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.Seconds;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "Seconds", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.ResetStart;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.ResetStart;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "ResetStart", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.GatedTimer.ResetStartEnable;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.GatedTimer.ResetStartEnable;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(gatedNode.Nodes, "ResetStartEnable", strOld, strSection, strNew);
						}
						strOld = "";

						// After GatedTimer, the groups are appended in fixed order: Totalize,
						// MovingAvg, BTU and MinMaxAvg.
						if(gatedNode.Nodes.Count > 0)
						{
							ptNode.Nodes.Add(gatedNode);
						}
						// End of Configuration.Channels[].Point.GatedTimer
						#endregion Point GatedTimer

						#region Point Totalize
						// Start of Configuration.Channels[].PointTotalize
						TreeNode totalNode = new TreeNode("Totalize");

						// Totalize is compared field by field like GatedTimer and shares several
						// property names with it, but its rows go into totalNode, so same-named
						// rows from the two groups stay apart.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.BasePoint;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.BasePoint;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "BasePoint", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.FlowRate;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.FlowRate;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "FlowRate", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.AutoReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.AutoReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "AutoReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.ExtReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.ExtReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "ExtReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.ResetPrint;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.ResetPrint;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "ResetPrint", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.Days;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.Days;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "Days", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.Hours;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.Hours;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "Hours", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.Minutes;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.Minutes;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "Minutes", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.Seconds;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.Seconds;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "Seconds", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.ResetStart;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.ResetStart;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "ResetStart", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.ResetStartEnable;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.ResetStartEnable;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "ResetStartEnable", strOld, strSection, strNew);
						}
						strOld = "";

						// LowCutoff and the AlarmReset fields after it belong only to Totalize
						// among the groups above; MinMaxAvg later has its own AlarmReset fields.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.LowCutoff;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.LowCutoff;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "LowCutoff", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.AlarmResetEnable;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.AlarmResetEnable;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "AlarmResetEnable", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.AlarmResetChan;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.AlarmResetChan;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(totalNode.Nodes, "AlarmResetChan", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.Totalize.AlarmResetIndex;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.Totalize.AlarmResetIndex;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							// AlarmResetIndex is shown as AlarmIdx here, while the MinMaxAvg group
							// shows its own AlarmResetIndex under the full name.
							AddChild(totalNode.Nodes, "AlarmIdx", strOld, strSection, strNew);
						}
						strOld = "";

						// totalNode is discarded when none of its fourteen fields differ.
						if(totalNode.Nodes.Count > 0)
						{
							ptNode.Nodes.Add(totalNode);
						}
						// End of Configuration.Channels[].Point.Totalize
						#endregion Point Totalize

						#region Point MovingAvg
						// Start of Configuration.Channels[].Point.MovingAvg
						TreeNode movingNode = new TreeNode("MovingAvg");

						// MovingAvg has the longest list in this method, including timing,
						// power-up and rolling-average fields, all under movingNode.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.BasePoint;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.BasePoint;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "BasePoint", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.ExtReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.ExtReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "ExtReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.ResetPrint;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.ResetPrint;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "ResetPrint", strOld, strSection, strNew);
						}
						strOld = "";

						// DidSYNCreset and LastReset are compared like the other fields, so any
						// difference in their stored strings produces a row.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.DidSYNCreset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.DidSYNCreset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "DidSYNCreset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.ResetStartEnable;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.ResetStartEnable;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "ResetStartEnable", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.ResetStart;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.ResetStart;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "ResetStart", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.LastReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.LastReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "LastReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.Days;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.Days;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "Days", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.Hours;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.Hours;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "Hours", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.Minutes;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.Minutes;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "Minutes", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.Seconds;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.Seconds;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "Seconds", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.TotalResetSeconds;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.TotalResetSeconds;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "TotalResetSeconds", strOld, strSection, strNew);
						}
						strOld = "";
						
						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.ResetPointIndex;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.ResetPointIndex;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "ResetPointIndex", strOld, strSection, strNew);
						}
						strOld = "";
						
						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.PwrUpReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.PwrUpReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "PwrUpReset", strOld, strSection, strNew);
						}
						strOld = "";
						
						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.AdjustAtPowerUp;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.AdjustAtPowerUp;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "AdjustAtPowerUp", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.UseMonthly;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.UseMonthly;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "UseMonthly", strOld, strSection, strNew);
						}
						strOld = "";

						// RollingAverageEnable and the RollAvg timing fields are separate rows, so
						// turning the rolling average on without changing its period shows one
						// row.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.RollingAverageEnable;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.RollingAverageEnable;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "RollingAverageEnable", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.RollAvgDays;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.RollAvgDays;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "RollAvgDays", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.RollAvgHours;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.RollAvgHours;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "RollAvgHours", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.RollAvgMinutes;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.RollAvgMinutes;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "RollAvgMinutes", strOld, strSection, strNew);
						}
						strOld = "";
						
						strSection = m_StartConfig.Channels.Channel[wk3].Point.MovingAvg.RollAvgSampleIntvl;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MovingAvg.RollAvgSampleIntvl;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(movingNode.Nodes, "RollAvgSampleIntvl", strOld, strSection, strNew);
						}
						strOld = "";

						// movingNode joins ptNode only if at least one of its nineteen fields
						// differs.
						if(movingNode.Nodes.Count > 0)
						{
							ptNode.Nodes.Add(movingNode);
						}
						// End of Configuration.Channels[].Point.MovingAvg
						#endregion Point MovingAvg

						#region Point BTU
						// Start of Configuration.Channels[].Point.BTU
						TreeNode btuNode = new TreeNode("BTU");

						// BTU groups the channel references FlowChan, InputTempChan and
						// OutputTempChan with the fluid and unit settings. The channel references
						// are compared as stored strings, not resolved to channels.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.FlowChan;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.FlowChan;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "FlowChan", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.InputTempChan;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.InputTempChan;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "InputTempChan", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.OutputTempChan;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.OutputTempChan;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "OutputTempChan", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.Density;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.Density;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "Density", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.SatLiquid;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.SatLiquid;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "SatLiquid", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.SatVapor;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.SatVapor;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "SatVapor", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.Evap;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.Evap;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "Evap", strOld, strSection, strNew);
						}
						strOld = "";

						// Metric and Imperial are two distinct fields with a row each, so
						// switching between them can show two rows at once.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.Metric;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.Metric;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "Metric", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.Imperial;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.Imperial;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "Imperial", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.Units;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.Units;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "Units", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.FlowUnits;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.FlowUnits;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "FlowUnits", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.RefPressure;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.RefPressure;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "RefPressure", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.BTU.RefTemp;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.BTU.RefTemp;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(btuNode.Nodes, "RefTemp", strOld, strSection, strNew);
						}
						strOld = "";

						// btuNode joins ptNode only if any of its thirteen fields changed.
						if(btuNode.Nodes.Count > 0)
						{
							ptNode.Nodes.Add(btuNode);
						}
						// End of Configuration.Channels[].Point.BTU
						#endregion Point BTU

						#region Point MinMaxAvg
						// Start of Configuration.Channels[].Point.MinMaxAvg
						TreeNode minmaxNode = new TreeNode("MinMa");

						// Rows collect under minmaxNode, whose display text is the literal MinMa.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.AutoReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.AutoReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "AutoReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.ExtReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.ExtReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "ExtReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.ResetPrint;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.ResetPrint;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "ResetPrint", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.DidSYNCreset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.DidSYNCreset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "DidSYNCreset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.ResetStartEnable;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.ResetStartEnable;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "ResetStartEnable", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.ResetStart;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.ResetStart;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "ResetStart", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.LastReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.LastReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "LastReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.Days;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.Days;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "Days", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.Hours;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.Hours;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "Hours", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.Minutes;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.Minutes;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "Minutes", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.Seconds;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.Seconds;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "Seconds", strOld, strSection, strNew);
						}
						strOld = "";

						// Monthly and StartMonth are compared independently, so a change in one
						// does not bring the other into the tree.
						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.Monthly;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.Monthly;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "Monthly", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.StartMonth;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.StartMonth;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "StartMonth", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.TotalResetSeconds;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.TotalResetSeconds;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "TotalResetSeconds", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.ResetPointIndex;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.ResetPointIndex;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "ResetPointIndex", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.AlarmResetEnable;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.AlarmResetEnable;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "AlarmResetEnable", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.AlarmResetIndex;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.AlarmResetIndex;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "AlarmResetIndex", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.AlarmResetChan;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.AlarmResetChan;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "AlarmResetChan", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.PwrUpReset;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.PwrUpReset;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "PwrUpReset", strOld, strSection, strNew);
						}
						strOld = "";

						strSection = m_StartConfig.Channels.Channel[wk3].Point.MinMaxAvg.AdjustAtPowerUp;
						strNew = m_EndConfig.Channels.Channel[wk2].Point.MinMaxAvg.AdjustAtPowerUp;
						strOld = CompairString(strSection, strNew);
						if(strOld != NoChange)
						{
							AddChild(minmaxNode.Nodes, "AdjustAtPowerUp", strOld, strSection, strNew);
						}
						strOld = "";

						// minmaxNode is the last group added to ptNode.
						if(minmaxNode.Nodes.Count > 0)
						{
							ptNode.Nodes.Add(minmaxNode);
						}
						// End of Configuration.Channels[].Point.MinMaxAvg
						#endregion Point MinMaxAvg

						if(ptNode.Nodes.Count > 0)
						{
							// ptNode joins the channel node only when a Point field or a Point
							// group changed. Its children then read: plain Point rows, then Scale,
							// Filter, Span, Offset, GatedTimer, Totalize, MovingAvg, BTU and
							// MinMaxAvg, each only if present.
							tNode.Nodes.Add(ptNode);
						}
					
						// End of Configuration.Channels[x].Point
						#endregion Point
					}
					else
					{
						// Unpaired start channel: one Number row is added in black, with the start
						// Number on the old side and the marker (Channel Missing) on the new side,
						// and no field comparison is done.
						AddOnlyID(tNode.Nodes, "Number", m_StartConfig.Channels.Channel[wk3].Number, "(Channel Missing)", Color.Black);
					}

					// A matched channel with no differences ends here with no children and is
					// discarded, so the section lists only channels that differ, are missing or
					// are new.
					if(tNode.Nodes.Count > 0)
					{
						// chgIt is checked again because wk2 is meaningful only after a match; for
						// a missing channel, wk2 equals the end array length.
						if(chgIt)
						{
							// The Number row is added only once other rows already exist, and only
							// for matched channels. The start and end Numbers passed here are
							// always equal, since pairing required it; ChangedNode is passed
							// through as given.
							InsertChild(tNode.Nodes, "Number", ChangedNode, m_StartConfig.Channels.Channel[wk3].Number, m_EndConfig.Channels.Channel[wk2].Number);
						}
						// Channel nodes are appended in start-array order, and new channels follow
						// after all of them.
						sNode.Nodes.Add(tNode);
					}
				}
			}
			// Channels that were added.
			for(wk1 = 0; wk1 < alist.Count; wk1++)
			{
				// Unboxing with (byte) matches the boxed byte stored during setup. Example: start
				// Numbers 1, 2, 3 against end Numbers 2, 3, 4. Start 2 and start 3 strike indices
				// 0 and 1, so only index 2 remains and end channel 4 is listed here as new; start
				// 1 was already listed as missing.
				byte idx = (byte)alist[wk1];
				// Blank end slots still on the list are skipped here, just as in the first pass.
				if(m_EndConfig.Channels.Channel[idx].Number != NullString)
				{
					TreeNode tNode = new TreeNode(AlarmsAlarmChannel);
					// A new channel is blue both at the channel node and on its Number row, while
					// a missing channel's row is black. A new channel gets no field rows because
					// it has no start channel to compare against.
					tNode.ForeColor = Color.Blue;
					// The old value is a single space, and the new value is the end Number
					// followed by the added-channel marker.
					AddOnlyID(tNode.Nodes, "Number", " ", m_EndConfig.Channels.Channel[idx].Number + " (New Added Channel)", Color.Blue);
					sNode.Nodes.Add(tNode);
				}
			}

			// If every channel matched with no differences and none was missing or new, nothing is
			// added to the view, not even an empty Channels heading.
			if(sNode.Nodes.Count > 0)
			{
				// Nodes.Add appends at root level, so the Channels section goes after any sections
				// already in cfgDifftreeView when this runs.
				this.cfgDifftreeView.Nodes.Add(sNode);
			}
		}
		#endregion Compare Tree
	}
}
