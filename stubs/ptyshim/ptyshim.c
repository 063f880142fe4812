/* 替身辅助：LD_PRELOAD 垫片。Mono 的 SerialPort.Open 会设置 DTR/RTS，伪终端对这些调制解调器线 ioctl
 * 返回 ENOTTY；本垫片只让 TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC 在 ENOTTY 时成功，使程序自己的串口代码
 * 能打开测量盒子模拟器（stubs/boxsim）的伪终端。 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
