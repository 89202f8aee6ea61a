/*
 * The object that HostLocator keeps as its current reference; no member of it is called.
 */
internal class Host
{
}
