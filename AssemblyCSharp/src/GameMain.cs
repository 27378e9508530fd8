/*
 * Unity component that connects the "default" connection and registers VipProxy once in Start,
 * then has that connection read and dispatch waiting frames on each Update.
 */
using UnityEngine;

public class GameMain : MonoBehaviour
{
    public string host = "127.0.0.1";
    public int port = 8000;

    public void Start()
    {
        AssemblyCSharp.ConnectionManager.getConnection("default").connect(host, port);
        AssemblyCSharp.AppFacade.getInstance().RegisterProxy(new VipProxy());
    }

    public void Update()
    {
        AssemblyCSharp.ConnectionManager.getConnection("default").update();
    }
}
