using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

using uint8 = System.Byte;
using uint32 = System.UInt32;
using sint16 = System.Int16;
using sint32 = System.Int32;

public class ThreadOpenGLParams
{
    public PcvPanel pcvPanel;
    public Form parentForm;
    
    public int stereo;
    public int iSize;
    public int jSize;

    public bool hiresImageOnScreen;
    public bool recordFrame;
    public AfterDraw[] extraDraw;
    public StereoCursor newCursor;

    public int viewId;
    public bool showFill;

    public int shapeMode;
    public int lineMode; 

    public int pointCnt;
    public unsafe sint32* points;

    public int triangleCnt;
    public unsafe sint32* triIndexes;

    public int tetraCnt;
    public unsafe sint32* tetIndexes;

    public unsafe uint32* pointColors;
    public unsafe uint32* tetraColors;

    public unsafe sint32* uvIndexes;
    public unsafe float* uvs;
    public System.Drawing.Bitmap texture;
}

public partial class ThreadOpenGL:IDisposable
{
    public ThreadOpenGLMessage request;
    ThreadOpenGLParams actionParams;

    Form mainForm;
    PcvPanel pcvPanel;

    readonly Mutex mutex;
    bool busy;
    sint32 actionResult;

    public void fireRequest(ThreadOpenGLMessage request, ThreadOpenGLParams @params)
    {
        for (;;)
        {
            waitIdle();

            mutex.WaitOne();
            if (!busy && (this.request == ThreadOpenGLMessage.IDLE)) 
break;
            mutex.ReleaseMutex();
        }

        this.request = request;
        actionParams = @params;
        mutex.ReleaseMutex();
    }

    public ThreadOpenGLMessage getRequest()
    {
        mutex.WaitOne();

        ThreadOpenGLMessage ret = request;
        request = ThreadOpenGLMessage.IDLE;

        if (ret != ThreadOpenGLMessage.IDLE)
        {
            busy = true;
            actionResult = (sint32) ThreadOpenGLResult.NO_RESULT;
        }

        mutex.ReleaseMutex();

        return(ret);
    }

    public sint32 waitIdle()
    {
        bool idle = false, noRequest = false;

        sint32 result = (sint32) ThreadOpenGLResult.NO_RESULT;
        while (!idle || !noRequest)
        {
            mutex.WaitOne();
            idle = !busy;
            noRequest = (this.request == ThreadOpenGLMessage.IDLE);
            result = actionResult;
            mutex.ReleaseMutex();

            if (idle && noRequest) 
break;

            Module1.Sleep(0);
        }

        return(result);
    }

    void endAction(sint32 result)
    {
        mutex.WaitOne();
        busy = false;
        actionResult = result;
        mutex.ReleaseMutex();
    }

    public void aht()
    {
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
            }
            finally
            {
                mutex.Dispose();
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
