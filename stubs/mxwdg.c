// Stand-in for the Moxa watchdog library (mxwdg): no device, each call is written to stderr; MXWDG_ABSENT=1 makes open fail.
#include <stdio.h>
#include <stdlib.h>

long mxwdg_open(long time) {
    fprintf(stderr, "mxwdg_open(%ld)\n", time);
    return getenv("MXWDG_ABSENT") ? -1 : 3;
}

int mxwdg_refresh(long fd) {
    fprintf(stderr, "mxwdg_refresh(%ld)\n", fd);
    return 0;
}

void mxwdg_close(long fd) {
    fprintf(stderr, "mxwdg_close(%ld)\n", fd);
}
