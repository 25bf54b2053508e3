/*
 * The body of one request: the serialized protobuf bytes that MessageManager fills and
 * MMOGameSocket.SendMessage frames and sends.
 */
public class RequestMsg
{
    public byte[] Data;
}
