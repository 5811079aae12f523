/*
 * Builds one client per REST area (channels, nodes, interfaces, login, status and the facevis
 * group) in the constructor. Each client is handed the same C3ConnectionConfiguration instance,
 * which is also kept in ConnectionConfiguration. The clients are exposed through get-only
 * properties, so a proxy keeps the same set of clients for its whole life.
 */
namespace RENMETIX.RestAPI
{
    public class C3Proxy
    {

        public C3Proxy(C3ConnectionConfiguration config)
        {
            ConnectionConfiguration = config;

            Channels = new Channels.ChannelAPI(config);
            Nodes = new Nodes.NodeAPI(config);
            Interfaces = new Interfaces.InterfaceAPI(config);
            Login = new Login.LoginAPI(config);
            Status = new Status.StatusAPI(config);
            Facevis = new Facevis.FacevisProxy(config);
        }

        public C3ConnectionConfiguration   ConnectionConfiguration { get; }
        public Channels.IChannelAPI        Channels { get; }
        public Nodes.INodeAPI              Nodes { get; }
        public Interfaces.IInterfaceAPI    Interfaces { get; }
        public Login.ILoginAPI             Login { get; }
        public Status.IStatusAPI           Status { get; }
        public Facevis.FacevisProxy        Facevis { get; }

    }
}
