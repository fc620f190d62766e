/*
 * Keeps a recording directory and a counter that starts at zero and can be reset.
 */
using System;
using System.Drawing.Imaging;

public partial class HighResolutionImage
{
	public string recordDir;
	public uint recordCounter;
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
