/* 替身辅助：LD_PRELOAD 垫片。Mono 的 SerialPort.Open 会设置 DTR/RTS，伪终端对这些调制解调器线 ioctl
 * 返回 ENOTTY；本垫片只让 TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC 在 ENOTTY 时成功，使程序自己的串口代码
 * 能打开测量盒子模拟器（stubs/boxsim）的伪终端。
 * 伪终端没有校验位：内核丢掉 PARENB 而保留 PARODD，之后再次设置奇校验时 tcsetattr 返回 EINVAL；
 * 本垫片在这种情况下去掉 PARENB 和 PARODD 重试一次，使同一个模拟器的串口可以多次打开。 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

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

int tcsetattr(int fd, int action, const struct termios *tio)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios raw;
    int rc;
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    rc = real_tcsetattr(fd, action, tio);
    if (rc == -1 && errno == EINVAL && (tio->c_cflag & PARENB)) {
        raw = *tio;
        raw.c_cflag &= ~(PARENB | PARODD);
        rc = real_tcsetattr(fd, action, &raw);
    }
    return rc;
}
