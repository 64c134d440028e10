CREATE EXTENSION pgcrypto;

CREATE TABLE directions (
    id serial PRIMARY KEY,
    name text NOT NULL
);

CREATE TABLE events (
    id serial PRIMARY KEY,
    sobitie text NOT NULL,
    date timestamp without time zone NOT NULL,
    days integer NOT NULL,
    city text NOT NULL,
    photopath text NOT NULL,
    direction_id integer NOT NULL REFERENCES directions (id)
);

CREATE TABLE clients (
    id integer PRIMARY KEY,
    password text NOT NULL,
    role integer NOT NULL,
    fio text NOT NULL,
    photopath text NOT NULL
);

INSERT INTO directions (name) VALUES ('IT'), ('Science'), ('Art');

INSERT INTO events (sobitie, date, days, city, photopath, direction_id) VALUES
    ('Hackathon', '2026-03-10 10:00', 2, 'Moscow', 'Images/event1.png', 1),
    ('Robotics forum', '2026-03-10 12:00', 1, 'Kazan', 'Images/event2.png', 2),
    ('Code review day', '2026-04-02 09:00', 1, 'Moscow', 'Images/event3.png', 1),
    ('Physics lecture', '2026-05-15 11:00', 1, 'Tomsk', 'Images/event4.png', 2),
    ('Gallery night', '2026-06-20 18:00', 1, 'Sochi', 'Images/event5.png', 3),
    ('Street painting', '2026-07-01 14:00', 3, 'Omsk', 'Images/event6.png', 3);

INSERT INTO clients (id, password, role, fio, photopath) VALUES
    (1, crypt('org1', gen_salt('bf', 10)), 1, 'Ivanov Ivan Ivanovich', 'Images/org1.png'),
    (2, crypt('org2', gen_salt('bf', 10)), 1, 'Petrova Anna Sergeevna', 'Images/org2.png'),
    (3, crypt('user3', gen_salt('bf', 10)), 2, 'Sidorov Pavel Olegovich', 'Images/user3.png');
