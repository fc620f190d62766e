using System;
using System.Drawing.Imaging;

using uint32 = System.UInt32;

public partial class HighResolutionImage
{
	public string recordDir;
	public uint32 recordCounter;
	public HighResolutionImage()
	{
		recordCounter = 0;
	}
	
    public void setRecordDir(string dir)
    {
		recordDir=dir;
    }
    public void resetRecordCounter()
    {
		recordCounter=0;
    }
}
