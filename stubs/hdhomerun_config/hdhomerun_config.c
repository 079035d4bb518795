/*
 * Plain stand-in for Silicondust's hdhomerun_config command-line tool and the HDHomeRun network tuner it drives
 * (neither can be had here). A native program, so that BTV-Externinator can stop a recording by killing the
 * process whose main module is the configured tool path. Built by the solution's build to
 * stubs/hdhomerun_config/bin/hdhomerun_config (see README, "Stand-ins").
 *
 *   <deviceId> set /tuner<N>/<channelmap|channel|filter|program|target> <value>
 *       keeps the value in the tuner's state file, in the folder $HDHOMERUN_STUB_STATE (default the temp folder).
 *       target <ip>:<port> (or udp://<ip>:<port>) starts a detached streamer that sends UDP datagrams of
 *       188-byte MPEG-TS packets made from the tuned channel and program to that address; a new target or
 *       0.0.0.0:0 stops it.
 *   <deviceId> save /tuner<N> <file> [ignored words such as "> nul"]
 *       writes the same packets to <file> ('\' counts as '/') until it is killed.
 * A malformed command prints a message and exits with 1.
 */
#include <arpa/inet.h>
#include <ctype.h>
#include <fcntl.h>
#include <limits.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/socket.h>
#include <unistd.h>

#define PACKETS_PER_DATAGRAM 7
#define TICK_MICROSECONDS 20000 /* 50 datagrams a second, about 66 KB/s */
#define TICKS_PER_RELOAD 50     /* the settings are read again every second */

enum { CHANNELMAP, CHANNEL, FILTER, PROGRAM, TARGET, KEYS };
static const char *keys[KEYS] = { "channelmap", "channel", "filter", "program", "target" };

struct tuner {
	char value[KEYS][256];
	long streamer;
};

struct stream {
	int pid[32], count;
	int program[3], programs;
	int rf;
	char text[320];
};

static unsigned char continuity[8192];

static int fail(const char *message, const char *detail)
{
	fprintf(stderr, "hdhomerun_config: %s%s\n", message, detail);
	return 1;
}

static int open_state(const char *device, int tuner, int lock)
{
	const char *dir = getenv("HDHOMERUN_STUB_STATE");
	char path[PATH_MAX];
	int fd;

	if (!dir || !*dir)
		dir = getenv("TMPDIR");
	if (!dir || !*dir)
		dir = "/tmp";
	snprintf(path, sizeof path, "%s/hdhomerun_%s_tuner%d.state", dir, device, tuner);
	fd = open(path, O_RDWR | O_CREAT, 0644);
	if (fd < 0) {
		perror(path);
		exit(1);
	}
	flock(fd, lock);
	return fd;
}

static void read_state(int fd, struct tuner *t)
{
	char text[2048], *line, *eq;
	ssize_t n = pread(fd, text, sizeof text - 1, 0);
	int k;

	memset(t, 0, sizeof *t);
	text[n > 0 ? n : 0] = 0;
	for (line = strtok(text, "\n"); line; line = strtok(NULL, "\n")) {
		if (!(eq = strchr(line, '=')))
			continue;
		*eq++ = 0;
		for (k = 0; k < KEYS; k++)
			if (!strcmp(line, keys[k]))
				snprintf(t->value[k], sizeof t->value[k], "%s", eq);
		if (!strcmp(line, "streamer"))
			t->streamer = atol(eq);
	}
}

static void write_state(int fd, const struct tuner *t)
{
	char text[2048];
	int n = 0, k;

	for (k = 0; k < KEYS; k++)
		n += snprintf(text + n, sizeof text - n, "%s=%s\n", keys[k], t->value[k]);
	n += snprintf(text + n, sizeof text - n, "streamer=%ld\n", t->streamer);
	if (ftruncate(fd, 0) || pwrite(fd, text, n, 0) != n)
		perror("state file");
}

static int pmt_pid(int program)
{
	return 0x100 + (program % 0xF0) * 0x10;
}

static int in_filter(const char *filter, int pid)
{
	const char *p = filter;
	char *end;
	long low, high;

	while (*p) {
		low = high = strtol(p, &end, 0);
		if (end == p)
			return 0;
		if (*end == '-')
			high = strtol(end + 1, &end, 0);
		if (pid >= low && pid <= high)
			return 1;
		for (p = end; *p == ' '; p++)
			;
	}
	return 0;
}

static void add_pid(struct stream *s, int pid)
{
	int i;

	for (i = 0; i < s->count; i++)
		if (s->pid[i] == pid)
			return;
	if (s->count < 32 && pid >= 0 && pid < 0x1FFF)
		s->pid[s->count++] = pid;
}

/* The multiplex of the tuned channel: programs 1 to 3 (PAT on PID 0, each program's PMT, video and audio),
   or only the set program, or the PIDs the filter lets through plus the single PIDs it names. */
static void build(const struct tuner *t, struct stream *s)
{
	const char *channel = t->value[CHANNEL], *digits = channel + strlen(channel), *p;
	const char *filter = t->value[FILTER];
	int program = atoi(t->value[PROGRAM]), i, j, pid;
	char *end;

	while (digits > channel && isdigit((unsigned char)digits[-1]))
		digits--;
	s->rf = atoi(digits);
	s->programs = 0;
	if (program > 0)
		s->program[s->programs++] = program;
	else
		for (i = 1; i <= 3; i++)
			s->program[s->programs++] = i;
	s->count = 0;
	for (i = 0; i < s->programs; i++) {
		int pids[] = { 0, pmt_pid(s->program[i]), pmt_pid(s->program[i]) + 1, pmt_pid(s->program[i]) + 4 };

		for (j = 0; j < 4; j++)
			if (program > 0 || !*filter || in_filter(filter, pids[j]))
				add_pid(s, pids[j]);
	}
	for (p = filter; program <= 0 && *p; p = end) {
		pid = strtol(p, &end, 0);
		if (end == p)
			break;
		if (*end != '-')
			add_pid(s, pid);
		else
			strtol(end + 1, &end, 0);
		while (*end == ' ')
			end++;
	}
	snprintf(s->text, sizeof s->text, "HDHomeRun stand-in channel %s program %d ", channel, program);
}

static unsigned crc32_mpeg(const unsigned char *data, int n)
{
	unsigned crc = 0xFFFFFFFF;
	int bit;

	while (n--) {
		crc ^= (unsigned)*data++ << 24;
		for (bit = 0; bit < 8; bit++)
			crc = crc & 0x80000000 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
	}
	return crc;
}

static void section(unsigned char *p, int table, int id, const unsigned char *body, int n)
{
	int length = 5 + n + 4;
	unsigned crc;

	p[0] = table;
	p[1] = 0xB0 | length >> 8;
	p[2] = length;
	p[3] = id >> 8;
	p[4] = id;
	p[5] = 0xC1;
	p[6] = p[7] = 0;
	memcpy(p + 8, body, n);
	crc = crc32_mpeg(p, 8 + n);
	p[8 + n] = crc >> 24;
	p[9 + n] = crc >> 16;
	p[10 + n] = crc >> 8;
	p[11 + n] = crc;
}

static void packet(const struct stream *s, int pid, unsigned char *p)
{
	unsigned char body[32];
	int i, n = 0, length = strlen(s->text);

	memset(p, 0xFF, 188);
	p[0] = 0x47;
	p[1] = pid >> 8 & 0x1F;
	p[2] = pid;
	p[3] = 0x10 | (continuity[pid]++ & 0x0F);
	for (i = 0; i < s->programs; i++) {
		if (pid == 0) {
			body[n++] = s->program[i] >> 8;
			body[n++] = s->program[i];
			body[n++] = 0xE0 | pmt_pid(s->program[i]) >> 8;
			body[n++] = pmt_pid(s->program[i]);
		} else if (pid == pmt_pid(s->program[i])) {
			unsigned char pmt[] = { 0xE0 | (pid + 1) >> 8, pid + 1, 0xF0, 0,
				0x02, 0xE0 | (pid + 1) >> 8, pid + 1, 0xF0, 0,
				0x81, 0xE0 | (pid + 4) >> 8, pid + 4, 0xF0, 0 };
			memcpy(body, pmt, n = sizeof pmt);
			p[1] |= 0x40;
			p[4] = 0;
			section(p + 5, 0x02, s->program[i], body, n);
			return;
		}
	}
	if (pid == 0) {
		p[1] |= 0x40;
		p[4] = 0;
		section(p + 5, 0x00, s->rf, body, n);
		return;
	}
	for (i = 4; i < 188; i++)
		p[i] = s->text[(i - 4) % length];
}

/* Sends (to != NULL) or writes the tuner's packets at a steady rate; a streamer stops once the state names
   another one. */
static void run(const char *device, int tuner, int out, const struct sockaddr_in *to)
{
	unsigned char datagram[188 * PACKETS_PER_DATAGRAM];
	struct tuner t;
	struct stream s;
	long tick;
	int i, next = 0, fd;

	for (tick = 0;; tick++) {
		if (tick % TICKS_PER_RELOAD == 0) {
			fd = open_state(device, tuner, LOCK_SH);
			read_state(fd, &t);
			close(fd);
			if (to && t.streamer != getpid())
				exit(0);
			build(&t, &s);
		}
		for (i = 0; i < PACKETS_PER_DATAGRAM; i++)
			packet(&s, s.count ? s.pid[next++ % s.count] : 0x1FFF, datagram + 188 * i);
		if (to)
			sendto(out, datagram, sizeof datagram, 0, (const struct sockaddr *)to, sizeof *to);
		else if (write(out, datagram, sizeof datagram) != sizeof datagram)
			exit(1);
		usleep(TICK_MICROSECONDS);
	}
}

static int is_streamer(long pid)
{
	char link[64], mine[PATH_MAX], theirs[PATH_MAX];
	ssize_t n, m;

	snprintf(link, sizeof link, "/proc/%ld/exe", pid);
	n = readlink(link, theirs, sizeof theirs);
	m = readlink("/proc/self/exe", mine, sizeof mine);
	return pid > 0 && n > 0 && n == m && !memcmp(mine, theirs, n);
}

static int set(const char *device, int tuner, int key, const char *value)
{
	struct sockaddr_in to = { .sin_family = AF_INET };
	struct tuner t;
	char *port;
	char address[256];
	int fd, out;
	pid_t pid;

	if (strlen(value) >= sizeof t.value[0] || strchr(value, '\n'))
		return fail("value too long: ", value);
	if (key == TARGET) {
		snprintf(address, sizeof address, "%s", strstr(value, "://") ? strstr(value, "://") + 3 : value);
		port = strrchr(address, ':');
		if (port)
			*port++ = 0;
		if (!port || !*port || strspn(port, "0123456789") != strlen(port) || atoi(port) > 65535
				|| inet_pton(AF_INET, address, &to.sin_addr) != 1)
			return fail("target must be <ip>:<port>: ", value);
		to.sin_port = htons(atoi(port));
	}
	fd = open_state(device, tuner, LOCK_EX);
	read_state(fd, &t);
	snprintf(t.value[key], sizeof t.value[key], "%s", value);
	if (key == FILTER)
		t.value[PROGRAM][0] = 0;
	if (key == PROGRAM)
		t.value[FILTER][0] = 0;
	if (key == TARGET) {
		if (is_streamer(t.streamer))
			kill(t.streamer, SIGTERM);
		t.streamer = 0;
		if (to.sin_addr.s_addr && to.sin_port) {
			pid = fork();
			if (pid == 0) {
				setsid();
				out = open("/dev/null", O_RDWR);
				dup2(out, 0);
				dup2(out, 1);
				dup2(out, 2);
				for (out = 3; out < 1024; out++)
					close(out);
				out = socket(AF_INET, SOCK_DGRAM, 0);
				run(device, tuner, out, &to);
			}
			if (pid < 0)
				perror("fork");
			t.streamer = pid > 0 ? pid : 0;
		}
	}
	write_state(fd, &t);
	close(fd);
	return 0;
}

static int save(const char *device, int tuner, const char *file)
{
	char path[PATH_MAX], *p;
	int out;

	snprintf(path, sizeof path, "%s", file);
	for (p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	out = open(path, O_WRONLY | O_CREAT | O_TRUNC, 0644);
	if (out < 0) {
		perror(path);
		return 1;
	}
	run(device, tuner, out, NULL);
	return 0;
}

static int parse_tuner(const char *arg, int *tuner, char **rest)
{
	if (strncmp(arg, "/tuner", 6) || !isdigit((unsigned char)arg[6]))
		return 0;
	*tuner = strtol(arg + 6, rest, 10);
	return 1;
}

int main(int argc, char **argv)
{
	int tuner, key;
	char *rest;

	if (argc < 4 || !*argv[1] || strchr(argv[1], '/'))
		return fail("usage: hdhomerun_config <deviceId> set /tuner<N>/<key> <value>",
			" | <deviceId> save /tuner<N> <file>");
	if (!strcmp(argv[2], "set") && argc == 5 && parse_tuner(argv[3], &tuner, &rest) && *rest == '/') {
		for (key = 0; key < KEYS; key++)
			if (!strcmp(rest + 1, keys[key]))
				return set(argv[1], tuner, key, argv[4]);
		return fail("unknown setting: ", argv[3]);
	}
	if (!strcmp(argv[2], "save") && argc >= 5 && parse_tuner(argv[3], &tuner, &rest) && !*rest)
		return save(argv[1], tuner, argv[4]);
	return fail("malformed command: ", argv[2]);
}
