/*
 * Sends turns and position queries to one of three cameras picked by setActive, and when locking
 * is on, also hands the active camera's turn to a paired "other" camera through turnZ. init must
 * run before any other method, because every method uses the camera fields it sets.
 */
using System.Windows.Forms;

public partial class LockableCamera
{
    private DualBufferCamera cam1;
    private DualBufferCamera cam2;
    private DualBufferCamera cam3;
    private DualBufferCamera camActive;    //pointers
    private DualBufferCamera camOther;    //pointers

    private bool lock12;

    private int active; // 0 1 2

    public void init(DualBufferCamera cam1, DualBufferCamera cam2, DualBufferCamera cam3)
    {
        this.cam1 = cam1;
        this.cam2 = cam2;
        this.cam3 = cam3;

        // Same pairing as setActive(0), so the object behaves as if camera 1 were selected until
        // setActive is called.
        camActive = cam1;
        camOther = cam2;
    }

    public void setLock(bool enableLock)
    {
        lock12 = enableLock;
        // Only enabling calls lock on cameras 1 and 2; passing false just clears the flag that
        // turn checks.
        if (enableLock)
        {
            cam1.@lock();
            cam2.@lock();
        }
    }
    public void setActive(int active)
    {
        this.active = active;

        // Any value other than 0, 1 or 2 is still stored in active but leaves the current camera
        // pair unchanged; camera 3 is paired with camera 1.
        switch (active)
        {
            case 0:
                camActive = cam1;
                camOther = cam2;
                break;
            case 1:
                camActive = cam2;
                camOther = cam1;
                break;
            case 2:
                camActive = cam3;
                camOther = cam1;
                break;
        }
    }

    public void turn(double dx, double dy, double dz, bool lockGround)
    {
        // we rotate first screen
        camActive.turn(dx, dy, dz, lockGround);
        // The active camera is turned first, so turnZ receives the other camera together with the
        // already updated active one.
        if (lock12)
            turnZ(camOther, camActive);
    }

    /// <summary>
    /// Elements 6 to 8 of the rotation matrix are compared with (0, 0, 1); a squared distance under
    /// 0.01 means a distance under 0.1, e.g. (0, 0.05, 0.99) gives 0.0026 and returns true.
    /// </summary>
    public bool isTop()
    {
        double[] rot = camActive.rotMatrix;
        double ux = rot[6], uy = rot[7], uz=rot[8];
        double dux = (ux-0.0f);
        double duy = (uy-0.0f);
        double duz = (uz - 1.0f);

        if (dux * dux + duy * duy + duz * duz < 0.01)
            return(true);

        return(false);
    }

    public unsafe void getXyzRot(Point3Dd* xyz, double* rotMatrix)
    {
        camActive.getCameraPosition(xyz);
        camActive.getRotMatrix(rotMatrix);
    }

    private bool synchOtherView()
    {
        return(lock12);
    }
}
