/*
 * Combo box that completes typed text from its items, highlighting the untyped remainder so the
 * next keystroke replaces it; when limited to the list, text matching no item loses its last
 * character.
 */
using System;
using System.Windows.Forms;

namespace PowerRenamer
{
	public class AutoCompleteComboBox : ComboBox
	{
		private bool _autoComplete = true;
		private bool _limitToList = true;

		private int selectedIndex = 0;

		protected override void OnKeyDown(KeyEventArgs args)
		{
			_autoComplete = args.KeyCode != Keys.Delete && args.KeyCode != Keys.Back;

			base.OnKeyDown (args);
		}

		protected override void OnTextChanged(EventArgs args)
		{
			if(_autoComplete)
			{
				string origText = Text;

				selectedIndex = SelectedIndex;

				int foundIndex = FindString(origText);
				if(foundIndex >= 0)
				{
					// Setting SelectedIndex raises TextChanged again, so completion is switched
					// off around it to keep that nested call from completing again.
					_autoComplete = false;
					SelectedIndex = foundIndex;
            
                    selectedIndex = foundIndex;

                    _autoComplete = true;
					
						Select(origText.Length, Text.Length);
                    
					
				}
				else
					if( _limitToList )
				{
					if(Text.Length == 1)
						Text = "";
					else if(Text.Length > 1)
						Text = Text.Substring(0, (Text.Length-1) );
				}
			} // end autoComplete

			base.OnTextChanged (args);
		}
	}
}
