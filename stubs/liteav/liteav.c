/* Stand-in for liteav.dll's setNetEnv, which the program imports directly (mapped by its App.config:
   <dllmap dll="liteav.dll" target="libliteav.so"/>). The managed TRTC stand-in reads the choice back
   with getNetEnv: the test and the production environment are separate clouds. */
static int net_env;
void setNetEnv(int bTestEnv) { net_env = bTestEnv; }
int getNetEnv(void) { return net_env; }
