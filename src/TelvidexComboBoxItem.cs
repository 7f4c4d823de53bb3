namespace PowerRenamer
{
	#region Class TelvidexComboBoxItem
	/// <summary>
	/// Item for TelvidexComboBox that pairs display text with an index into the control's ImageList.
	/// </summary>
	class TelvidexComboBoxItem
	{
		#region Fields

		private string _text;
		private int _imageIndex;

		#endregion

		#region Ctor
		public TelvidexComboBoxItem():this("")
		{
		}

		/// <summary>
		/// -1 means no image, so the item is drawn as text only.
		/// </summary>
		public TelvidexComboBoxItem(string text):this(text, -1)
		{
		}

		public TelvidexComboBoxItem(string text, int imageIndex)
		{
			_text = text;
			_imageIndex = imageIndex;
		}
		#endregion 

		#region Public properties

		/// <summary>
		/// The text of this item.
		/// </summary>
		public string Text
		{
			get{return _text;}
			set{_text = value;}
		}

		/// <summary>
		/// The zero-based image index of this item. -1 if this item do not have an image.
		/// </summary>
		public int ImageIndex
		{
			get{return _imageIndex;}
			set{_imageIndex = value;}
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Returns the text so the combo box shows it in default and fallback drawing.
		/// </summary>
		public override string ToString()
		{
			return _text;
		}
		#endregion Overrides
	}
	#endregion
}
