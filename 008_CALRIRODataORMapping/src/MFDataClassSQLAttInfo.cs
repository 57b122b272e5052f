namespace CALRIRO.Data.ORMapping
{
}
