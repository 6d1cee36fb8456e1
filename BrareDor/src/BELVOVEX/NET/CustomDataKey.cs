/*
 * Loads a named value of the data key as an image, yielding null when getBuffer returns no stream.
 */
using System.IO;
using System.Drawing;

namespace BELVOVEX.NET
{
	public partial class CustomDataKey
	{
		protected unsafe DataKey* dataKey;
		protected bool deleteKey;
		
		protected unsafe CustomDataKey()
		{
			this.dataKey = null;
			this.deleteKey = true;
		}
		
		public Image getImage(string valueName)
		{
			MemoryStream stmBuffer = getBuffer(valueName);
			
			if(stmBuffer == null)
				return null;
			
			return Image.FromStream(stmBuffer);
		}
	}
}
