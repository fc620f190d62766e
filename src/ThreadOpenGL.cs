/*
 * A single mutex guards a handshake with a worker thread. fireRequest waits until the worker is
 * idle and posts a request with its parameters. The worker takes it with getRequest, which marks
 * it busy, and later calls endAction, which clears busy and stores a result. waitIdle spins until
 * no request is pending and the worker is not busy, then returns that result.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

/// <summary>
/// fireRequest stores this object by reference, so any change made to it after the call is visible
/// to the worker.
/// </summary>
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
    public unsafe int* points;

    public int triangleCnt;
    public unsafe int* triIndexes;

    public int tetraCnt;
    public unsafe int* tetIndexes;

    public unsafe uint* pointColors;
    public unsafe uint* tetraColors;

    public unsafe int* uvIndexes;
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
    int actionResult;

    public void fireRequest(ThreadOpenGLMessage request, ThreadOpenGLParams @params)
    {
        // A second caller could post a request between waitIdle returning and the mutex being
        // taken, so the idle state is checked again under the mutex before posting.
        for (;;)
        {
            waitIdle();

            mutex.WaitOne();
            // Breaking here keeps the mutex held, so the checks and the assignments below happen
            // as one locked step.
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

        // Clearing the request and setting busy happen under one lock, so waitIdle can never see
        // "no request" and "not busy" while an action is being taken.
        if (ret != ThreadOpenGLMessage.IDLE)
        {
            busy = true;
            actionResult = (int) ThreadOpenGLResult.NO_RESULT;
        }

        mutex.ReleaseMutex();

        return(ret);
    }

    public int waitIdle()
    {
        bool idle = false, noRequest = false;

        int result = (int) ThreadOpenGLResult.NO_RESULT;
        // Polls with Sleep(0) instead of blocking; the result is read in the same locked section
        // as the two flags, so it belongs to the finished action.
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

    void endAction(int result)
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
        // The mutex is released only on the explicit Dispose path; a call with disposing false
        // does nothing.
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
