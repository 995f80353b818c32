namespace WellaVio
{
}
