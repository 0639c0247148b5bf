/*
 * Stand-in for DotNETCallSupport.dll (the AccuMark host's refresh broadcast, part of the CAD system):
 * no AccuMark program runs here, so there is nothing to broadcast to or to register with.
 */
void BroadcastAutoRefresh(void)
{
}

void InitRefresh(void)
{
}
