/* Stand-in for the native Propellent library and the Propeller board that it drives; neither can
 * be had here. The board is a thread behind a pseudo-terminal whose port is linked as
 * /dev/ttyUSB0. It runs no Propeller code: while a program runs it plays the loader's part that
 * Form1 expects. Loaded with LD_PRELOAD, the same library lets Mono's SerialPort open a
 * pseudo-terminal, whose modem-line ioctls would fail.
 * Built by the README's commands into stubs/libPropellent.so (soname libPropellent.so, so that the
 * preloaded copy is the one that [DllImport("Propellent")] finds). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define PORT "/dev/ttyUSB0"
#define EEPROM_SIZE 32768

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t board;
static int master = -1;
static int powered, running, announcing;
static int sent = -1; /* bytes of the image sent since "R", -1 when not sending */
static int length; /* bytes of the image: its word at 8, at least the 32 bytes of its header */
static unsigned char eeprom[EEPROM_SIZE];

/* A pseudo-terminal has no modem lines: answer their requests with success. */
int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result < 0 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && isatty(fd)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

static long now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000L + t.tv_nsec / 1000000L;
}

/* The board: reads the port, announces "Elsavex" and sends the image in the EEPROM on "R". */
static void *run_board(void *unused)
{
    char in[64];
    int xs = 0;
    long announced = 0;
    for (;;) {
        struct pollfd p = { master, POLLIN, 0 };
        poll(&p, 1, 10);
        pthread_mutex_lock(&lock);
        if (!powered) {
            pthread_mutex_unlock(&lock);
            return NULL;
        }
        ssize_t n = (p.revents & POLLIN) ? read(master, in, sizeof in) : 0;
        for (ssize_t i = 0; i < n; i++) {
            xs = in[i] == 'x' ? xs + 1 : 0;
            if (xs >= 5)
                announcing = 0;
            if (in[i] == 'R' && running) {
                sent = 0;
                length = eeprom[8] | eeprom[9] << 8;
                length = length < 32 ? 32 : length > EEPROM_SIZE ? EEPROM_SIZE : length;
            }
        }
        if (p.revents & POLLHUP) {
            sent = -1; /* the port is closed: nobody to send to */
        } else if (running && sent >= 0) {
            n = write(master, eeprom + sent, length - sent);
            if (n > 0)
                sent += n;
            if (sent == length)
                sent = -1;
        } else if (running && announcing && now_ms() - announced >= 100) {
            if (write(master, "Elsavex\n", 8) > 0)
                announced = now_ms();
        }
        pthread_mutex_unlock(&lock);
        if (p.revents & POLLHUP)
            usleep(10000);
    }
}

/* Powers the board: a raw pseudo-terminal, its port linked as PORT, a blank EEPROM. */
void InitPropellent(unsigned int hwin, int storeprefs, const char *regpath)
{
    struct termios t;
    master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
    grantpt(master);
    unlockpt(master);
    const char *port = ptsname(master);
    int slave = open(port, O_RDWR | O_NOCTTY);
    tcgetattr(slave, &t);
    cfmakeraw(&t);
    tcsetattr(slave, TCSANOW, &t);
    close(slave);
    unlink(PORT);
    if (symlink(port, PORT) != 0)
        perror("Propellent: " PORT);
    memset(eeprom, 0, sizeof eeprom);
    running = 0;
    sent = -1;
    powered = 1;
    pthread_create(&board, NULL, run_board, NULL);
}

/* cmd 1: into RAM and run; 2: into the EEPROM and stop; 3: into the EEPROM and RAM and run. */
void DownloadToPropeller(const char *src, unsigned char cmd)
{
    static unsigned char image[EEPROM_SIZE];
    char path[4096];
    snprintf(path, sizeof path, "%s", src);
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    FILE *f = fopen(path, "rb");
    if (!f) {
        fprintf(stderr, "Propellent: cannot read %s\n", src);
        return;
    }
    size_t n = fread(image, 1, sizeof image, f);
    fclose(f);
    pthread_mutex_lock(&lock);
    if (cmd & 2) {
        memset(eeprom, 0, sizeof eeprom);
        memcpy(eeprom, image, n);
    }
    running = announcing = cmd & 1;
    sent = -1;
    pthread_mutex_unlock(&lock);
}

/* The real one shows a port dialog. */
void *ShowEditPorts(void)
{
    fprintf(stderr, "Propellent: the board is on %s\n", PORT);
    return NULL;
}

void *FinalizePropellent(void)
{
    if (!powered)
        return NULL;
    pthread_mutex_lock(&lock);
    powered = 0;
    pthread_mutex_unlock(&lock);
    pthread_join(board, NULL);
    unlink(PORT);
    close(master);
    master = -1;
    return NULL;
}
