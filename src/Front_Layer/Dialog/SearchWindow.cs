/*
 * Runs find and replace over the document of a TextEditorControl by building a Regex from the
 * search box and option boxes, then stepping through its matches. Find highlights each match with
 * a text marker, scrolls to it and moves position past it; the two replace handlers reuse the
 * match it leaves and resume after the inserted text. The editor field has to be set before any
 * search button is used, and isReplaceActive is read only at load to choose which controls show.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;

namespace guNa.Front_Layer.Dialog
{
	public partial class SearchWindow: Form
	{
		public SearchWindow()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Find Next stays off until the search box holds text.
			FindBt.Enabled = false;
			isReplaceActive = false;
			editor = null;
			marker=null;
			position = 0;
		}
		
		public bool 				isReplaceActive;
		/// <summary>
		/// True means the next Find rebuilds the expression from the current options and searches
		/// from offset 0; every text or option change sets it, and so does a failed Find.
		/// </summary>
		bool						isFirstFind = true;
		Regex 						regex;
		Match 						match;
		TextMarker					marker;
		/// <summary>
		/// Offset where a continuing Find starts: the end of the last match, or the end of the
		/// inserted text after a replace.
		/// </summary>
		int 						position;
		public TextEditorControl 	editor;
		
		void SearchWindowLoad(object sender, EventArgs e)
		{
			if( isReplaceActive )
			{
				SetReplaceControls();
			}
			else
			{
				UnSetReplaceControls();
			}
		}
		
		void SetReplaceControls()
		{
			ReplaceWithLB.Visible = true;
			ReplaceWithTB.Visible = true;
			// Checking the box from code raises CheckedChanged, so ReplaceCBCheckedChanged also
			// runs and sets whether the replace buttons are enabled.
			ReplaceCB.Checked = true;
			ReplaceBt.Visible= true;
			ReplaceAllBt.Visible = true;
		}
		
		void UnSetReplaceControls()
		{
			ReplaceWithLB.Visible = false;
			ReplaceWithTB.Visible = false;
			ReplaceCB.Checked = false;
			ReplaceBt.Visible = false;
			ReplaceAllBt.Visible = false;
		}
		
		void ReplaceCBCheckedChanged(object sender, EventArgs e)
		{
			if(ReplaceCB.Checked)
			{
				SetReplaceControls();
				if( SearchWhatTB.TextLength > 0 )
				{
					ReplaceBt.Enabled = true;
					ReplaceAllBt.Enabled = true;
				}
				else
				{
					ReplaceBt.Enabled = false;
					ReplaceAllBt.Enabled = false;
				}
			}
			else
			{
				UnSetReplaceControls();
			}
		}
		
		/// <summary>
		/// New search text restarts from the top; the replace buttons come on only while Replace is
		/// checked, but all three go off on empty text.
		/// </summary>
		void SearchWhatTBTextChanged(object sender, EventArgs e)
		{
			isFirstFind = true;
			position = 0;
			
			if( SearchWhatTB.TextLength > 0 )
			{
				FindBt.Enabled = true;
				if( ReplaceCB.Checked )
				{
					ReplaceBt.Enabled = true;
					ReplaceAllBt.Enabled = true;
				}
			}
			else
			{
				FindBt.Enabled = false;
				ReplaceBt.Enabled = false;
				ReplaceAllBt.Enabled = false;
			}
		}
		
		void SearchDirectionCBSelectedIndexChanged(object sender, EventArgs e)
		{
		}
		
		void CancelBtClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
		void FindBtClick(object sender, EventArgs e)
		{
			Find();
		}
		
		/// <summary>
		/// Each replacement resumes after the inserted text, so it is not matched again: replacing
		/// "a" with "aa" in "aXa" matches at 0 (giving "aaXa", position 2), then at 3 (giving
		/// "aaXaa", position 5), and the next search fails, so count is 2.
		/// </summary>
		void ReplaceAllBtClick(object sender, EventArgs e)
		{
			int count = 0;
			// Replace All starts from the top, wherever an earlier Find stopped.
			isFirstFind = true;

			while ( true )
			{
				Find();
				if( !match.Success )
				{
					break;
				}

				editor.Document.Replace( match.Index, match.Length, ReplaceWithTB.Text );
				position = match.Index + ReplaceWithTB.Text.Length;
				count ++;
				editor.ActiveTextAreaControl.TextArea.Refresh();
				// An empty match resumes one character on, or it would be found again for ever;
				// past the end of the text the search is done.
				if( match.Length == 0 )
				{
					position ++;
				}
				if( position > editor.Document.TextContent.Length )
				{
					break;
				}
			}
			if( count > 0 )
			{
				MessageBox.Show("Done: " + count.ToString() + " Match Found");
			}
		}
		
		void ReplaceBtClick(object sender, EventArgs e)
		{
			// The match Find Next shows is replaced; without one the next match is found first.
			if( marker == null || isFirstFind )
			{
				Find();
			}
			if( match.Success )
			{
				editor.Document.Replace( match.Index, match.Length, ReplaceWithTB.Text );
				// Clearing the marker makes the next Replace click search first instead of
				// replacing at a stale offset.
				position = match.Index + ReplaceWithTB.Text.Length;
				editor.Document.MarkerStrategy.RemoveMarker( marker );
				marker = null;
				editor.ActiveTextAreaControl.TextArea.Refresh();
			}
		}
		
		void MatchCaseCBCheckedChanged(object sender, EventArgs e)
		{
			isFirstFind = true;
		}
		
		/// <summary>
		/// Each call continues from position, and a failed search sets isFirstFind so that the next
		/// call wraps to the top. For "ab" in "abab", calls match at 0 and then 2, the third fails
		/// with no message because position is 4, and the fourth matches at 0 again.
		/// </summary>
		void Find()
		{	
			if( marker != null )
			{
				editor.Document.MarkerStrategy.RemoveMarker( marker );
			}
			editor.ActiveTextAreaControl.TextArea.Refresh();
			
			if( isFirstFind )
			{
				try
				{
					regex = GetSearchExpression();
				}
				catch( ArgumentException ex )
				{
					// A pattern that is no valid expression is reported and matches nothing.
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					match = Match.Empty;
					return;
				}
				match = regex.Match( editor.Document.TextContent );
				isFirstFind = false;
			}
			else
			{
				match = regex.Match( editor.Document.TextContent, position );
			}
			if( match.Success )
			{
				marker = new TextMarker(match.Index, match.Length, TextMarkerType.SolidBlock,System.Drawing.Color.RosyBrown, System.Drawing.Color.White);
				editor.Document.MarkerStrategy.AddMarker(marker);
				editor.Document.CommitUpdate();
				editor.ActiveTextAreaControl.TextArea.ScrollTo(editor.Document.GetLineNumberForOffset(match.Index));
				editor.ActiveTextAreaControl.TextArea.Refresh();
				position =  match.Index + match.Length ;
				return;
			}
			else if( position == 0 )
			{
				// Only a search starting at offset 0 reports a miss; running off the end after
				// earlier matches ends quietly.
				MessageBox.Show(
					  String.Format("Cannot find '{0}'.   ", SearchWhatTB.Text),
					  Application.ProductName,
					  MessageBoxButtons.OK,
					  MessageBoxIcon.Asterisk
				);
			}
			isFirstFind = true;
		}
		
		/// <summary>
		/// Wildcards become word patterns, plain text is escaped, and regex text passes through as
		/// typed; Match Whole Word then adds \b on both sides. With wildcards, "a*b?" becomes
		/// \ba\w*b\w\b. A bad pattern makes the Regex constructor throw ArgumentException, which
		/// Find reports.
		/// </summary>
		Regex GetSearchExpression()
		{
			string pattern = SearchWhatTB.Text;

			if ( !UseRegularExpCB.Checked )
			{
				if ( UseWildCardCB.Checked )
				{
					pattern = pattern.Replace("*", "\\w*");
					pattern = pattern.Replace("?", "\\w");
					pattern = "\\b" + pattern + "\\b";
				}
				else
				{
					pattern = Regex.Escape( pattern );
				}
			}

			if( MatchWholeCB.Checked )
			{
				pattern = "\\b" + pattern + "\\b";
			}
			
			Regex reg;
			
			if( MatchCaseCB.Checked )
			{
				reg = new Regex( pattern );
			}
			else
			{
				reg = new Regex( pattern, RegexOptions.IgnoreCase );
			}
			return reg;
		}
		
		void UseWildCardCBCheckedChanged(object sender, EventArgs e)
		{
			isFirstFind = true;
		}
		
		void MatchWholeCBCheckedChanged(object sender, EventArgs e)
		{
			isFirstFind = true;
		}
		
		void UseRegularExpCBCheckedChanged(object sender, EventArgs e)
		{
			isFirstFind = true;
		}
	}
}
