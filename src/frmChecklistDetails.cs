namespace Masters
{
}
