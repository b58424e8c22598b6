namespace WelneRo.Framework.Theme
{
	public partial class Resource
	{
		public class Xml
		{
			// aapt resource value: 0x7f0f0000
			public static int image_share_filepaths = 2131689472;

			// aapt resource value: 0x7f0f0001
			public static int xamarin_essentials_fileprovider_file_paths = 2131689473;

			static Xml()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}
	}
}
