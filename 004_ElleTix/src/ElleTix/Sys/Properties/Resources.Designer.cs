namespace ElleTix.Sys.Properties
{
}
